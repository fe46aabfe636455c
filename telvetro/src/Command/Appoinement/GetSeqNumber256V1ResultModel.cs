/*
 * Declares a buffer result type that adds nothing to BufferV1ResultModel.
 */
using telvetro.Common;

namespace telvetro.Command.Appoinement
{
    public class GetSeqNumber256V1ResultModel : BufferV1ResultModel
    {
    }
}
