/*
 * Source codes run from 0 to 23, each distinct, with 12 unused. default(tranSrc) is 0, which is
 * tranSrcScpDiag, so an unset field reads as that member and not as no source.
 */
namespace Mercury.ScpdNet.Wrapper
{
    public enum tranSrc
    {
        tranSrcAcrDoor = 11,
        tranSrcAcrRex0 = 13,
        tranSrcAcrRex1 = 14,
        tranSrcAcrTmpr = 10,
        tranSrcAcrTmprAlt = 0x15,
        tranSrcACR = 9,
        tranSrcArea = 20,
        tranSrcCP = 8,
        tranSrcIPS = 0x16,
        tranSrcMP = 7,
        tranSrcMPG = 0x13,
        tranSrcProcedure = 0x10,
        tranSrcScpCom = 1,
        tranSrcScpDiag = 0,
        tranSrcScpLcl = 2,
        tranSrcSioCom = 4,
        tranSrcSioDiag = 3,
        tranSrcSioEmg = 0x17,
        tranSrcSioPwr = 6,
        tranSrcSioTmpr = 5,
        tranSrcTimeZone = 15,
        tranSrcTrigger = 0x11,
        tranSrcTrigVar = 0x12
    }
}
