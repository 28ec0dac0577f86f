namespace Accounting
{
    /// <summary>The account an AccountBalance may be linked to; nothing in the program sets or reads the link.</summary>
    internal class Account
    {
    }
}
