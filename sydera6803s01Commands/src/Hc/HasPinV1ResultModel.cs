/*
 * Result that holds StatusCode and HasPin; HasPin is false when a handler leaves it unset.
 */
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Hc
{
    public class HasPinV1ResultModel : V1ResultModel
    {
        public bool HasPin { get; set; }
    }
}
