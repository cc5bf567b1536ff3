/*
 * Reply kinds are given as integer codes, and each of the 38 members has its own value, so a
 * received code maps to at most one name. A code not listed here can still be cast to this type,
 * but it has no name and Enum.IsDefined returns false for it.
 */
namespace Mercury.ScpdNet.Wrapper
{
    public enum enSCPReplyType
    {
        /// <summary>
        /// Literals mix hex and decimal: 0x259 is 601, and 15 and 0x10 are the neighbouring values
        /// 15 and 16.
        /// </summary>
        enCcSioReply = 0x259,
        enSCPReplyAccException = 0x4c4,
        enSCPReplyACK = 1,
        enSCPReplyACR = 0x73,
        enSCPReplyAdbs = 0x451,
        enSCPReplyAlvl = 0x74,
        enSCPReplyBioAddResult = 0x13,
        enSCPReplyCard = 0x14b8,
        enSCPReplyCmndStatus = 15,
        enSCPReplyCmndStatusExt = 0x17,
        enSCPReplyCommStatus = 2,
        enSCPReplyCP = 0x72,
        enSCPReplyDualPort = 0x12,
        enSCPReplyHoliday = 0x450,
        enSCPReplyIDReport = 4,
        enSCPReplyLoginInfo = 0x18,
        enSCPReplyMemRead = 0x73b,
        enSCPReplyMP = 0x71,
        enSCPReplyNAK = 3,
        enSCPReplySrAcr = 12,
        enSCPReplySrArea = 0x11,
        enSCPReplySrCp = 11,
        enSCPReplySrIps = 0x15,
        enSCPReplySrIpsPts = 0x16,
        enSCPReplySrMp = 10,
        enSCPReplySrMpg = 0x10,
        enSCPReplySrMsp1Drvr = 8,
        enSCPReplySrSio = 9,
        enSCPReplySrTv = 14,
        enSCPReplySrTz = 13,
        enSCPReplyStrStatus = 20,
        enSCPReplyTimezone = 0x44f,
        enSCPReplyTranStatus = 6,
        enSCPReplyTransaction = 7,
        enSCPReplyTrgr = 0x75,
        enSCPReplyTrgr128 = 0x45d,
        /// <summary>
        /// Zero is also default(enSCPReplyType), so an unset field reads as this member.
        /// </summary>
        enSCPReplyUnknown = 0,
        enSCPReplyUTAGReport = 5
    }
}
