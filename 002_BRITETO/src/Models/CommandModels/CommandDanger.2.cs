namespace BRITETO.Models.CommandModels;

public enum CommandDanger
{
    /// <summary>
    /// Read is 0, the default of an unset field. Reordering renumbers the others.
    /// </summary>
    Read,        // خواندنی
    Write,       // تغییر داده
    Destructive, // تاثیر مخرب
    Sensitive,    // تاثیر حساس 
}
