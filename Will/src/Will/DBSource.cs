namespace Will
{
    /// <summary>
    /// Which database a command goes to: Sys and System name the system database (Con.SysDB),
    /// every other member the site's own database (Con.UserDB).
    /// </summary>
    public enum DBSource
    {
        Default,
        DefaultLink,
        Local,
        Main,
        User,
        Users,
        Current,
        Master,
        Slave,
        ReadOnly,
        Write,
        RW_DB,
        MSSQLServer,
        IO,
        File,
        Txt,
        Web,
        Product,
        Power,
        Sys,
        System
    }
}
