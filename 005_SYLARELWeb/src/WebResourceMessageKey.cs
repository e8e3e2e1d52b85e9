using System.Resources;
namespace SYLAREL.Web
{
    /// <summary>
    /// Keys into the localized resource text; the D keys label the TimeCycle options, and the names
    /// are used as written.
    /// </summary>
    internal enum WebResourceMessageKey
    {
        D0001,
        D0002,
        D0003,
        D0004,
        D0005,
        D0006,
        D0007,
        D0008,
        D0009,
        D0010,
        D0011,
        D0012,
        D0013,
        D0014,
        E0001,
        E0002,
        E0013,
        E0014,
        E0015,
        E0016,
        E0017,
        E0018,
        E0019,
        E0020,
        E0021,
        E0022,
        V0001,
        V0002,
        V0003,
        V0004,
        V0005,
        V0006,
        V0007,
        V0008,
        V0009,
        V0010,
        V0011,
        V0012,
        V0013,
        V0014,
        V0015,
        V0016,
        V0017,
        V0018,
        V0019,
        V0020,
        V0021,
        V0022,
        V0023,
        V0024,
        V0025
    }
}
