/*
 * Declares a buffer response type that adds nothing to BufferV1ResultModel.
 */
using telvetro.Common;

namespace telvetro.Command.Reader
{
    public class GetTreatmentNoNeedHPCV1ResultModel : BufferV1ResultModel
    {
    }
}
