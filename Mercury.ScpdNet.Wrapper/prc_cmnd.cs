/*
 * Four command values run from 0 to 3, and default(prc_cmnd) is prcNOP.
 */
namespace Mercury.ScpdNet.Wrapper
{
    public enum prc_cmnd
    {
        prcCANCEL = 1,
        prcNOP = 0,
        prcRESUME = 3,
        prcSTART = 2
    }
}
