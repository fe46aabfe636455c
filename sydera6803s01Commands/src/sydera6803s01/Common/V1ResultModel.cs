/*
 * Base class for the command result models, which gives each one an integer StatusCode that
 * defaults to 0.
 */
namespace sydera6803s01.Common
{
    public class V1ResultModel
    {
        public int StatusCode { get; set; }
    }
}
