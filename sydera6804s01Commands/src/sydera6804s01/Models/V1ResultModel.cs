/*
 * Base of each result model shown; an unset StatusCode is 0, equal to StatusCodes.SUCCESS.
 */
namespace sydera6804s01.Models;

public class V1ResultModel
{
    public int StatusCode { get; set; }
}
