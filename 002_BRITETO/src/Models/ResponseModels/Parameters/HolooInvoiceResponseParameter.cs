using MemoryPack;
using BRITETO.Models.HolooModels;
using System.Text.Json.Serialization;

namespace BRITETO.Models.ResponseModels.Parameters;

///<summary>
///禾络发票响应参数
///</summary>
[MemoryPackable]
public partial class HolooInvoiceResponseParameter : IResponseParameter
{
    ///<summary>
    ///禾络发票响应参数定义
    ///</summary>
    [JsonIgnore]
    public const ResponseType Type = ResponseType.HolooInvoice;

    ///<summary>
    ///发票列表
    ///</summary>
    public List<HolooInvoice> Invoices { get; set; } = new();

    ///<summary>
    ///描述信息
    ///</summary>
    public string Description { get;set; }
    /// <summary>
    /// 禾络发票响应参数
    /// </summary>
    public ResponseType GetResponseType()
    {
        // Returns the same value as the Type constant; keep both in step when either changes.
        return ResponseType.HolooInvoice;
    }
    /// <summary>
    /// 禾络发票响应参数验证
    /// </summary>
    public bool Verify()
    {
        // Accepts every instance, including an empty Invoices list or an unset Description.
        return true;
    }
}
