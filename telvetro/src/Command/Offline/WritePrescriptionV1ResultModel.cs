/*
 * A result type that adds no fields to the shared V1ResultModel.
 */
using System.Text.Json.Serialization;
using telvetro.Common;
using telvetro.Extensions;

namespace telvetro.Command.Offline;

public class WritePrescriptionV1ResultModel
    : V1ResultModel
{
}
