/*
 * Card read result that adds seven nullable strings to StatusCode. Birthday and DateIssue are
 * among them, so dates arrive as text and nothing here parses them.
 */
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Hc
{
    public class ReadHcBasicV1ResultModel : V1ResultModel
    {
        public string? CardId { get; set; }

        public string? Name { get; set; }

        public string? IdNo { get; set; }

        public string? Birthday { get; set; }

        public string? Sex { get; set; }

        public string? DateIssue { get; set; }

        public string? IdentityStatus { get; set; }
    }
}
