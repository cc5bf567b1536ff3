namespace Mercury.ScpdNet.Wrapper
{
    public enum enScp_lim
    {
        /// <summary>
        /// Because values repeat, ToString or Enum.GetName on 128 may return any of the names that
        /// share it, so compare by value and not by name.
        /// </summary>
        MAX_ACR_PER_ALVL = 0x80,
        MAX_ACR_PER_SCP = 0x40,
        MAX_ALVL_128 = 0x80,
        MAX_ALVL_255 = 0xff,
        MAX_ALVL_EXTD = 0x20,
        MAX_ALVL_STD = 6,
        MAX_ASSET_ARGS = 0x10,
        MAX_ASSET_CLASS_PER_GROUP = 0x40,
        MAX_ASSET_SIZE = 0x10,
        MAX_BIO1 = 9,
        MAX_BIO2 = 0x200,
        MAX_BIO3 = 0x15c,
        MAX_BIO_TEMPLATE = 0x400,
        MAX_CFMT = 8,
        MAX_CFMT_A = 8,
        MAX_DST_TBLS = 20,
        MAX_DSTPAIRS = 20,
        MAX_FREEFORM_FIELDS = 8,
        MAX_FREEFORM_SIZE = 0x80,
        MAX_HOLIDAY = 0xff,
        MAX_ICVT = 4,
        MAX_MPG = 0x100,
        MAX_MPPERMPG = 0x80,
        MAX_OPERATING_MODES = 8,
        MAX_OWNERS = 8,
        MAX_PIN_EXTD = 15,
        MAX_PIN_STD = 8,
        MAX_PORTS = 0x400,
        MAX_RESOURCES_PER_LOGIN = 0x40,
        MAX_RLEDID = 15,
        MAX_RLEDMODE = 3,
        MAX_SCPS = 0x400,
        MAX_SIO_PER_SCP = 0x60,
        MAX_SIODC_DATA = 0xff,
        MAX_TIMEZONE = 0xff,
        MAX_TZINT = 12,
        MAX_UCMND_ARGS_CONFIG = 4,
        MAX_UCMND_ARGS_LOG = 4,
        MAX_UCMND_NAME = 6,
        MAX_ULVL = 8
    }
}
