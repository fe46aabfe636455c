/*
 * Response to writing treatment and service days; it adds no data.
 */
using sydera6804s01.Models;

namespace sydera6804s01.Commands.HealthInsurance;

/// <summary>
/// 將療程及服務天數，寫入之健保卡片
/// </summary>
public class HealthInsuranceV1ResultModel : V1ResultModel
{
    /// <summary>
    /// Created once, so every caller gets the same object.
    /// </summary>
    public readonly static HealthInsuranceV1ResultModel Instance = new HealthInsuranceV1ResultModel();
}
