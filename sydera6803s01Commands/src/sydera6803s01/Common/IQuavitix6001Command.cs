namespace sydera6803s01.Common
{
    /// <summary>
    /// Marks a request that is answered by the card software and its reader.
    /// </summary>
    public interface IQuavitix6001Command
    {
    }
}
