namespace sydera6804s01.Common;

/// <summary>
/// Marks a request that is answered by the insurer's data center.
/// </summary>
public interface IDalrenorCommand
{
}
