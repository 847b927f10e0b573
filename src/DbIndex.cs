using System;

namespace SelroTro.GeneratorOferty
{
    #region - Wspomagacze bitowo ustalajace wartości atrybutów indeksów
    /// <summary>
    /// Nadpisane definicje moich flag opisujących "index flags" dzieki
    /// nim mozna się w przyszłości odnosić do prawdziwych flag definiujących
    /// klaster itd...
    /// </summary>
    [Flags]
    public enum DbIndex
    {
        NONCLUSTERED = 0,
        IGNORE_DUPLICATE_KEYS = 1,
        UNIQUE = 2,
        IGNORE_DUPLICATE_ROWS = 4,
        CLUSTERED = 16,
        HYPOTHETICAL = 32,
        STATISTICS = 64,
        PRIMARY_KEY = 2048,
        UNIQUE_KEY = 4096,
        AUTO_CREATE = 0x800000,
        STATS_NO_RECOMPUTE = 0x1000000
    }

    #endregion
}
