/*
 * Converts two kinds of exception from a MediatR request into a normal error result instead of
 * letting them propagate. The handler checks the request type first, because the upload QR code,
 * card status and two sequence number commands want the status code passed through unchanged,
 * while every other request gets it formatted to four digits. For both exception types it logs a
 * warning, builds a new TResponse and marks the state handled. Any other exception is left
 * unhandled, so MediatR keeps propagating it.
 */
using telvetro.Command;
using sydera6803s01.Common;
using sydera6804s01.Common;
using MediatR;
using MediatR.Pipeline;
using Microsoft.Extensions.Logging;

namespace telvetro.Common
{
    public class CommonExceptionHandler<TRequest, TResponse, TException> : IRequestExceptionHandler<TRequest, TResponse, TException>
        where TRequest : notnull, IRequest<TResponse>
        where TException : Exception
         where TResponse : V1ResultModel, new()
    {
        readonly ILogger<CommonExceptionHandler<TRequest, TResponse, TException>> _logger;

        public CommonExceptionHandler(ILogger<CommonExceptionHandler<TRequest, TResponse, TException>> logger)
        {
            _logger = logger;
        }

        public Task Handle(TRequest request, TException exception, RequestExceptionHandlerState<TResponse> state, CancellationToken cancellationToken)
        {
            // For these four command types the status code is stored in ErrorCode as it is, with
            // no formatting, so the response keeps the exception's own value and type.
            if (request is Command.QrcodeReader.UploadQrCodeV1Command
                || request is Command.Appoinement.GetCardStatusV1Command
                || request is Command.Appoinement.GetSeqNumber256N1V1Command
                || request is Command.Appoinement.GetSeqNumber256V1Command
            )
            {
                if (exception is Quavitix6001Exception quavitix6001Exception)
                {
                    _logger.LogWarning(exception, "request Quavitix6001Exception. {status_code}", quavitix6001Exception.StatusCode);
                    state.SetHandled(new TResponse() { ErrorCode = quavitix6001Exception.StatusCode, Message = exception.Message });
                    return Task.CompletedTask;
                }
                else if (exception is DalrenorException dalrenorException)
                {
                    _logger.LogWarning(exception, "request DalrenorException. {status_code}", dalrenorException.StatusCode);
                    state.SetHandled(new TResponse() { ErrorCode = dalrenorException.StatusCode, Message = exception.Message });
                    return Task.CompletedTask;
                }
            }
            else
            {
                if (exception is Quavitix6001Exception quavitix6001Exception)
                {
                    _logger.LogWarning(exception, "request Quavitix6001Exception. {status_code}", quavitix6001Exception.StatusCode);
                    // The "0000" format pads a numeric status code to four digits, so 12 becomes
                    // "0012", and ErrorCode then holds a string.
                    state.SetHandled(new TResponse() { ErrorCode = $"{quavitix6001Exception.StatusCode:0000}", Message = exception.Message });
                    return Task.CompletedTask;
                }
                else if (exception is DalrenorException dalrenorException)
                {
                    _logger.LogWarning(exception, "request DalrenorException. {status_code}", dalrenorException.StatusCode);
                    state.SetHandled(new TResponse() { ErrorCode = $"{dalrenorException.StatusCode:0000}", Message = exception.Message });
                    return Task.CompletedTask;
                }
            }

            // Returning without calling SetHandled leaves the state unhandled, so the exception
            // continues to propagate.
            return Task.CompletedTask;
        }
    }
}
