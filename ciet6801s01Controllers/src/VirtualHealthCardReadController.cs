/*
 * Exposes the card read operations as POST endpoints under the VHC route. Each one forwards a
 * command to the injected MediatR mediator, and the handler registered for that command does the
 * reading and produces the result model. Most actions send a shared static command Instance, so
 * their request body is never bound; three bind a command from the JSON body instead. The four
 * BIG5 actions serialize the result themselves with relaxed escaping and write it in code page
 * 950, while the rest leave serialization to the framework. Four actions turn handler exceptions
 * into an HTTP 200 V1ResultModel carrying an error code, and the others let exceptions propagate.
 */
using telvetro.Command.Reader;
using telvetro.Common;
using sydera6803s01.Common;
using sydera6804s01.Common;

using Microsoft.AspNetCore.Mvc;

using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace ciet6801s01.Controllers;

[ApiController]
[Route("VHC")]
[Consumes("application/json")]
[Produces("application/json")]
public class VirtualHealthCardReadController : ControllerBase
{
    /// <summary>
    /// Supplied by dependency injection and used by every action. The controller keeps no other
    /// state, so each request is handled independently by the mediator's handler.
    /// </summary>
    private readonly MediatR.IMediator _mediator;

    public VirtualHealthCardReadController(MediatR.IMediator mediator)
    {
        _mediator = mediator;
    }

    /// <summary>
    /// 讀取VHC基本資料
    /// </summary>
    [HttpPost]
    [Route("VHChisGetBasicData")]
    [ProducesResponseType(typeof(GetBasicDataV1ResultModel), 200)]
    public async Task<GetBasicDataV1ResultModel> GetBasicData(CancellationToken cancellationToken = default)
    {
        // The command is the shared static Instance rather than one built from the request, so
        // nothing in the POST body reaches the handler. The returned model is written by the
        // framework's JSON output formatter.
        return await _mediator.Send(GetBasicDataV1Command.Instance, cancellationToken);
    }

    /// <summary>
    /// 讀取VHC基本資料並將結果內容以BIG5編碼轉換。
    /// 結果檔案下載後，編碼格式為BIG5且檔案格式為純文字檔。
    /// </summary>
    [HttpPost]
    [Route("VHChisGetBasicDataBIG5")]
    [ProducesResponseType(typeof(GetBasicDataBig5V1ResultModel), 200, "application/json;charset=big5")]
    public async Task<IActionResult> GetBasicDataBig5(CancellationToken cancellationToken = default)
    {
        // There is no try block here, so a handler exception, or a failure to obtain code page
        // 950, reaches the pipeline rather than becoming an error model.
        var result = await _mediator.Send(GetBasicDataBig5V1Command.Instance, cancellationToken);
        var json = JsonSerializer.Serialize(result, new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping });
        // Code page 950 is the Big5 code page. On .NET Core, GetEncoding(950) throws unless a
        // code-pages encoding provider has been registered at startup. Content encodes the JSON
        // string with it, and under the default replacement fallback any character with no Big5
        // mapping becomes '?'.
        return Content(json, "application/json;charset=big5", Encoding.GetEncoding(950));
    }

    /// <summary>
    /// 讀取VHC基本資料並將傳回的XML以Json格式呈現。
    /// </summary>
    [HttpPost]
    [Route("VHChisGetBasicDataJson")]
    public async Task<IActionResult> GetBasicDataJson(CancellationToken cancellationToken = default)
    {
        // Only this endpoint and some of the others catch exceptions. Those without a try block
        // let Quavitix6001Exception and DalrenorException propagate to the pipeline. Callers therefore
        // get different error shapes depending on the route.
        try
        {
            // Handler exceptions are caught below and reported in a 200 response, so a caller must
            // check ErrorCode rather than the HTTP status.
            var result = await _mediator.Send(GetBasicDataJsonV1Command.Instance, cancellationToken);

            return Ok(result);
        }
        catch (Quavitix6001Exception ex)
        {
            // The 0000 custom format zero-pads a numeric StatusCode to at least four digits: 5
            // becomes "0005", and 12345 stays "12345".
            return Ok(new V1ResultModel { ErrorCode = $"{ex.StatusCode:0000}", Message = ex.Message });
        }
        catch (DalrenorException ex)
        {
            // This catch maps the exception exactly as the previous one does, so both exception
            // types share the same error shape.
            return Ok(new V1ResultModel { ErrorCode = $"{ex.StatusCode:0000}", Message = ex.Message });
        }
        catch
        {
            // The bare catch also takes an OperationCanceledException raised through the
            // cancellation token, so a cancelled request is reported as C_9092 rather than
            // aborting.
            return Ok(new V1ResultModel { ErrorCode = ReturnCodes.C_9092, Message = "其它錯誤" });
        }
    }

    /// <summary>
    /// 讀取VHC基本資料並將傳回的XML以Json格式呈現並將結果內容以BIG5編碼轉換。
    /// 結果檔案下載後，編碼格式為BIG5且檔案格式為純文字檔。
    /// </summary>
    [HttpPost]
    [Route("VHChisGetBasicDataJsonBIG5")]
    [ProducesResponseType(typeof(GetBasicDataJsonBig5V1ResultModel), 200, "application/json;charset=big5")]
    public async Task<IActionResult> GetBasicDataJsonBig5(CancellationToken cancellationToken = default)
    {
        // The try also covers serialization and the code page 950 lookup, so those failures end in
        // the catch-all. Every error model below goes through Ok and is therefore written as
        // ordinary JSON, not Big5 like the success path.
        try
        {
            var result = await _mediator.Send(GetBasicDataJsonBig5V1Command.Instance, cancellationToken);
            var json = JsonSerializer.Serialize(result, new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping });
            return Content(json, "application/json;charset=big5", Encoding.GetEncoding(950));
        }
        catch (Quavitix6001Exception ex)
        {
            return Ok(new V1ResultModel { ErrorCode = $"{ex.StatusCode:0000}", Message = ex.Message });
        }
        catch (DalrenorException ex)
        {
            return Ok(new V1ResultModel { ErrorCode = $"{ex.StatusCode:0000}", Message = ex.Message });
        }
        catch
        {
            return Ok(new V1ResultModel { ErrorCode = ReturnCodes.C_9092, Message = "其它錯誤" });
        }
    }

    /// <summary>
    /// 讀取註冊欄資料 (XML格式，取得縣市別、數量及資料內容)
    /// </summary>
    [HttpPost]
    [Route("VHChisGetRegisterBasic")]
    public async Task<IActionResult> GetRegisterBasic(CancellationToken cancellationToken = default)
    {
        try
        {
            // This follows the same pattern as GetBasicDataJson: the result goes through the
            // framework formatter, and handler exceptions become a 200 error model.
            var result = await _mediator.Send(GetRegisterBasicV1Command.Instance, cancellationToken);

            return Ok(result);
        }
        catch (Quavitix6001Exception ex)
        {
            return Ok(new V1ResultModel { ErrorCode = $"{ex.StatusCode:0000}", Message = ex.Message });
        }
        catch (DalrenorException ex)
        {
            return Ok(new V1ResultModel { ErrorCode = $"{ex.StatusCode:0000}", Message = ex.Message });
        }
        catch
        {
            return Ok(new V1ResultModel { ErrorCode = ReturnCodes.C_9092, Message = "其它錯誤" });
        }
    }

    /// <summary>
    /// 讀取註冊欄資料 (XML格式，取得縣市別、數量及資料內容)，並將結果內容以BIG5編碼轉換。
    /// 結果檔案下載後，編碼格式為BIG5且檔案格式為純文字檔。
    /// </summary>
    [HttpPost]
    [Route("VHChisGetRegisterBasicBIG5")]
    [ProducesResponseType(typeof(GetRegisterBasicBig5V1ResultModel), 200, "application/json;charset=big5")]
    public async Task<IActionResult> GetRegisterBasicBig5(CancellationToken cancellationToken = default)
    {
        try
        {
            // This is the same Big5 path as GetBasicDataBig5 but guarded, so failures in the
            // handler, in serialization or in the encoding lookup all become error models.
            var result = await _mediator.Send(GetRegisterBasicBig5V1Command.Instance, cancellationToken);
            var json = JsonSerializer.Serialize(result, new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping });
            return Content(json, "application/json;charset=big5", Encoding.GetEncoding(950));
        }
        catch (Quavitix6001Exception ex)
        {
            return Ok(new V1ResultModel { ErrorCode = $"{ex.StatusCode:0000}", Message = ex.Message });
        }
        catch (DalrenorException ex)
        {
            return Ok(new V1ResultModel { ErrorCode = $"{ex.StatusCode:0000}", Message = ex.Message });
        }
        catch
        {
            return Ok(new V1ResultModel { ErrorCode = ReturnCodes.C_9092, Message = "其它錯誤" });
        }
    }

    /// <summary>
    /// 讀取註冊欄資料 (Json格式，取得縣市別、數量及資料內容)，並將將傳回的XML，以Json格式呈現並將結果內容以BIG5編碼轉換。
    /// 結果檔案下載後，編碼格式為BIG5且檔案格式為純文字檔。
    /// </summary>
    [HttpPost]
    [Route("VHChisGetRegisterBasicJsonBIG5")]
    [ProducesResponseType(typeof(GetRegisterBasicJsonBig5V1ResultModel), 200, "application/json;charset=big5")]
    public async Task<IActionResult> GetRegisterBasicJsonBig5(CancellationToken cancellationToken = default)
    {
        // Unlike GetRegisterBasicBig5, this Big5 action has no try block, so any exception
        // propagates to the pipeline.
        var result = await _mediator.Send(GetRegisterBasicJsonBig5V1Command.Instance, cancellationToken);
        var json = JsonSerializer.Serialize(result, new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping });
        return Content(json, "application/json;charset=big5", Encoding.GetEncoding(950));
    }

    /// <summary>
    /// 讀取註冊欄資料 (Json格式，取得縣市別、數量及資料內容)，並將傳回的XML，以Json格式呈現
    /// </summary>
    [HttpPost]
    [Route("VHChisGetRegisterBasicJson")]
    public async Task<GetRegisterBasicJsonV1ResultModel> GetRegisterBasicJson(CancellationToken cancellationToken = default)
    {
        // The typed result is returned directly with no exception handling, so on failure the
        // error shape depends on the pipeline.
        return await _mediator.Send(GetRegisterBasicJsonV1Command.Instance, cancellationToken);
    }

    /// <summary>
    ///  讀取歷次就醫資料醫療紀錄歷程
    /// </summary>
    [HttpPost]
    [Route("VHChisGetTreatmentNoNeedHPC")]
    public async Task<GetTreatmentNoNeedHPCV1ResultModel> GetTreatmentNoNeedHPC(CancellationToken cancellationToken = default)
    {
        return await _mediator.Send(GetTreatmentNoNeedHPCV1Command.Instance, cancellationToken);
    }

    /// <summary>
    ///  讀取歷次就醫資料箋領藥歷程
    /// </summary>
    [HttpPost]
    [Route("VHChisGetTreatmentNeedHPC")]
    public async Task<GetTreatmentNeedHPCV1ResultModel> GetTreatmentNeedHPC(CancellationToken cancellationToken = default)
    {
        return await _mediator.Send(GetTreatmentNeedHPCV1Command.Instance, cancellationToken);
    }

    /// <summary>
    ///  讀取歷次就醫資料ICD10醫療紀錄歷程
    /// </summary>
    [HttpPost]
    [Route("VHChisGetTreatmentNeedHPC10")]
    public async Task<GetTreatmentNeedHPCForIcd10V1ResultModel> GetTreatmentNeedHPCForIcd10(CancellationToken cancellationToken = default)
    {
        // This ICD10 variant of GetTreatmentNeedHPC has its own command and result model; like it,
        // it does not catch exceptions here.
        return await _mediator.Send(GetTreatmentNeedHPCForIcd10V1Command.Instance, cancellationToken);
    }

    /// <summary>
    /// 讀取全部藥歷記錄
    /// </summary>
    [HttpPost]
    [Route("VHChisReadPrescription")]
    public async Task<ReadPrescriptionV1ResultModel> ReadPrescription(CancellationToken cancellationToken = default)
    {
        return await _mediator.Send(ReadPrescriptionV1Command.Instance, cancellationToken);
    }

    /// <summary>
    /// 讀取重大傷病記錄
    /// </summary>
    [HttpPost]
    [Route("VHChisGetCriticalIllness")]
    public async Task<GetCriticalIllnessV1ResultModel> GetCriticalIllness(CancellationToken cancellationToken = default)
    {
        return await _mediator.Send(GetCriticalIllnessV1Command.Instance, cancellationToken);
    }

    /// <summary>
    /// 讀取重大傷病記錄(ICD10)
    /// </summary>
    [HttpPost]
    [Route("VHChisGetCriticalIllness10")]
    public async Task<GetCriticalIllnessForIcd10V1ResultModel> GetCriticalIllnessForIcd10(CancellationToken cancellationToken = default)
    {
        // This matches GetCriticalIllness except for the ICD10 command and result model types.
        return await _mediator.Send(GetCriticalIllnessForIcd10V1Command.Instance, cancellationToken);
    }

    /// <summary>
    /// 讀取憑證卡號
    /// </summary>
    [HttpPost]
    [Route("VHCcsGetCardNo")]
    public async Task<GetCardNoV1ResultModel> GetCardNo([Bind] GetCardNoV1Command request, CancellationToken cancellationToken = default)
    {
        // The command itself is the action parameter. With [ApiController] it is bound from the
        // JSON body, an invalid model state is answered with 400 before this line runs, and the
        // bound object is sent to the mediator unchanged.
        return await _mediator.Send(request, cancellationToken);
    }

    /// <summary>
    /// 離線<一般箋領藥>取得明碼醫療檔
    /// </summary>
    [HttpPost]
    [Route("VHChisReadPrescriptMain")]
    public async Task<ReadMainPrescriptionV1ResultModel> ReadMainPrescription([Bind] ReadMainPrescriptionV1Command request, CancellationToken cancellationToken = default)
    {
        // The request is bound from the body as in GetCardNo, and the model is passed to the
        // handler as is.
        return await _mediator.Send(request, cancellationToken);
    }

    /// <summary>
    /// 離線取得現領次資訊
    /// </summary>
    [HttpPost]
    [Route("VHChisGetLastSeqNum")]
    public async Task<GetLastSeqNumV1ResultModel> GetLastSeqNum(CancellationToken cancellationToken = default)
    {
        // Like the other Instance-based reads, this action passes no request data to the handler.
        return await _mediator.Send(GetLastSeqNumV1Command.Instance, cancellationToken);
    }

    /// <summary>
    /// 取得雲端Token資訊
    /// </summary>
    [HttpPost]
    [Route("VHChisGetVhcCloudToken")]
    public async Task<GetCloudTokenV1ResultModel> GetCloudToken([Bind] GetCloudTokenV1Command request, CancellationToken cancellationToken = default)
    {
        // This body-bound command is forwarded unchanged, as in GetCardNo.
        return await _mediator.Send(request, cancellationToken);
    }

    /// <summary>
    /// 讀取快易保欄資料
    /// </summary>
    [HttpPost]
    [Route("VHChisGetQuickInsurence")]
    public async Task<GetQuickInsuranceV1ResultModel> GetQuickInsurance(CancellationToken cancellationToken = default)
    {
        return await _mediator.Send(GetQuickInsuranceV1Command.Instance, cancellationToken);
    }

    /// <summary>
    /// 讀取器官捐贈欄資料
    /// </summary>
    [HttpPost]
    [Route("VHChisGetOrganDonate")]
    public async Task<GetOrganDonateV1ResultModel> GetOrganDonate(CancellationToken cancellationToken = default)
    {
        // Like the other typed-result actions, this one does not catch exceptions.
        return await _mediator.Send(GetOrganDonateV1Command.Instance, cancellationToken);
    }
}
