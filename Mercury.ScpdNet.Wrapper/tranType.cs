/*
 * Transaction type codes run from 1 to 0x7f (127), all distinct and declared out of numeric order.
 * Zero is unnamed, so default(tranType) matches no member and Enum.IsDefined returns false for it.
 */
namespace Mercury.ScpdNet.Wrapper
{
    public enum tranType
    {
        tranTypeAcr = 13,
        tranTypeAcrExtFeatureCoS = 0x41,
        tranTypeAcrExtFeatureStls = 0x40,
        tranTypeActivate = 12,
        tranTypeArea = 15,
        tranTypeAsci = 0x7e,
        tranTypeAsset = 0x10,
        tranTypeAssetI64 = 0x20,
        tranTypeBio1 = 0x11,
        tranTypeBio1I64 = 0x21,
        tranTypeCardBcd = 4,
        tranTypeCardBin = 3,
        /// <summary>
        /// Card variants sit at steps of 0x10 from this value: tranTypeDblCardFull is 0x15,
        /// tranTypeI64CardFull 0x25, tranTypeI64CardFullIc32 0x35 and tranTypeI64CardFullAAM 0x45.
        /// </summary>
        tranTypeCardFull = 5,
        tranTypeCardID = 6,
        tranTypeCoS = 7,
        tranTypeCoSDoor = 9,
        tranTypeDblCardFull = 0x15,
        tranTypeDblCardID = 0x16,
        tranTypeI64CardFull = 0x25,
        tranTypeI64CardFullAAM = 0x45,
        tranTypeI64CardFullIc32 = 0x35,
        tranTypeI64CardID = 0x26,
        tranTypeI64CardIDAAM = 0x36,
        tranTypeMpg = 14,
        tranTypeMpgIps = 0x17,
        tranTypeOperatingMode = 0x18,
        tranTypeProcedure = 10,
        tranTypeREX = 8,
        tranTypeSioComm = 2,
        tranTypeSioDiag = 0x7f,
        tranTypeSys = 1,
        tranTypeUseLimit = 0x13,
        tranTypeUserCmnd = 11,
        tranTypeUserCmndX = 0x12,
        tranTypeWebActivity = 20
    }
}
