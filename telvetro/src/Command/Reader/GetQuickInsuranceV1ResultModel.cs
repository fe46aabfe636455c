/*
 * Declares a result model that adds no members to V1ResultModel, plus one shared static instance
 * of it.
 */
using telvetro.Common;

namespace telvetro.Command.Reader
{
    /// <summary>
    /// C#特店_取得健保快易通加保卡片檢查結果Model
    /// </summary>
    public class GetQuickInsuranceV1ResultModel : V1ResultModel
    {
        public static readonly GetQuickInsuranceV1ResultModel Instance = new GetQuickInsuranceV1ResultModel();
    }
}
