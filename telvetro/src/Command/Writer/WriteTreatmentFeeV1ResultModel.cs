using AutoMapper;
using sydera6803s01.Commands.Hc;
using sydera6803s01.Commands.Hpc;
using telvetro.Common;
using telvetro.Extensions;
using sydera6804s01.Commands.Treatment;
using sydera6804s01.Models;
using MediatR;

namespace telvetro.Command.Writer;

/// <summary>
/// 30003 寫入一般部分負擔
/// </summary>
public class WriteTreatmentFeeV1ResultModel : V1ResultModel
{
    /// <summary>
    /// 建構函式
    /// </summary>
    public WriteTreatmentFeeV1ResultModel()
    {
    }

    /// <summary>
    /// 單一實體
    /// </summary>
    public static readonly WriteTreatmentFeeV1ResultModel Instance = new();
}
