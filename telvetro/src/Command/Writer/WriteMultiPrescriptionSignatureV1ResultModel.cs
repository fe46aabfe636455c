/*
 * Declares the result for writing multiple prescription signatures; it adds nothing to the buffer
 * result model it extends.
 */
using telvetro.Common;

namespace telvetro.Command.Writer
{
    public class WriteMultiPrescriptionSignatureV1ResultModel : BufferV1ResultModel
    {
    }
}
