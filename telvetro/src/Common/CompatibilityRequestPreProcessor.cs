/*
 * Runs before every request whose type derives from VerifySignatureSamModel and, at most once
 * every twelve hours for each instance of this processor, reports the running component to a
 * compatibility service. It first sends a SAM signature command and then passes the signature, SAM
 * ID, hospital ID, client random and this program's name and version on to a compatibility
 * command. Failures are logged and never stop the original request.
 */
using System.Reflection;
using sydera6803s01.Commands.Sam;
using sydera6804s01.Commands.Compatibility;
using sydera6804s01.Models;
using MediatR;
using MediatR.Pipeline;
using Microsoft.Extensions.Logging;

namespace telvetro.Common
{
    internal class CompatibilityRequestPreProcessor<TRequest> : IRequestPreProcessor<TRequest>
        where TRequest : VerifySignatureSamModel
    {
        readonly ILogger<CompatibilityRequestPreProcessor<TRequest>> _logger;
        readonly IMediator _mediator;
        static readonly TimeSpan _compatibilityTimeSpan = TimeSpan.FromHours(12);
        /// <summary>
        /// Starts at MinValue, so the first request handled by an instance always triggers a
        /// report.
        /// </summary>
        DateTime _lastCompatibilityDateTime = DateTime.MinValue;
        public CompatibilityRequestPreProcessor(
            ILogger<CompatibilityRequestPreProcessor<TRequest>> logger,
            IMediator mediator)
        {
            _logger = logger;
            _mediator = mediator;
        }

        public async Task Process(TRequest request, CancellationToken cancellationToken)
        {
            // The compatibility command that this method sends goes through the same pipeline, and
            // returning here stops it from starting another report.
            if (request is CompatibilityV1Command) return;

            if (_lastCompatibilityDateTime.Add(_compatibilityTimeSpan) > DateTime.Now)
            {
                return;
            }

            // The time is recorded before sending, so a failed attempt still waits the full twelve
            // hours before the next try.
            _lastCompatibilityDateTime = DateTime.Now;

            try
            {
                var signatureResult = await _mediator.Send(new SignatureSamV1Command
                {
                    ServiceType = "04"
                }, cancellationToken);

                //compatibility
                string componentId = Assembly.GetEntryAssembly()!.GetName().Name!;
                // Falls back to "NA" when the entry assembly or its version cannot be read.
                string versionId = Assembly.GetEntryAssembly()?.GetName().Version?.ToString() ?? "NA";
                // This send is not awaited, so the original request goes on at once, and a failure
                // inside this send does not reach the catch below.
                _ = _mediator.Send(new CompatibilityV1Command
                {
                    SamId = signatureResult.SamId,
                    HospitalId = signatureResult.HospitalId,
                    ClientRandom = signatureResult.ClientRandom,
                    Signature = signatureResult.Signature,
                    ComponentId = componentId,
                    VersionId = versionId
                }, cancellationToken);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "send compatibility fail.");
            }
        }
    }
}
