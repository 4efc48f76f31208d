using MemoryPack;
using BRITETO.Models.HolooModels;
using BRITETO.Models.PassiveModels;
using System.Text.Json.Serialization;

namespace BRITETO.Models.ResponseModels.Parameters;

///<summary>
///禾络文档变更响应参数
///</summary>
[MemoryPackable]
public partial class HolooDocumentChangeParameter : IChangeResponseParameter<HolooDocument>
{
    ///<summary>
    ///禾络文档变更响应参数定义
    ///</summary>
    [JsonIgnore]
    public const ResponseType Type = ResponseType.HolooDocumentChange;

    ///<summary>
    ///变更类型
    ///</summary>
    public ChangeType ChangeType { get; set; }

    ///<summary>
    ///单项变更列表
    ///</summary>
    public List<PassiveChangeObject<HolooDocument>> Single { get; set; } = new();

    ///<summary>
    ///成对变更列表
    ///</summary>
    public List<PassiveChangeObjectDouble<HolooDocument>> Double { get; set; } = new();
    /// <summary>
    /// 禾络文档变更响应参数
    /// </summary>
    public ResponseType GetResponseType()
    {
        // Returns the same value as the Type constant, so a change to one must be made to the
        // other or callers reading either will disagree.
        return ResponseType.HolooDocumentChange;
    }
    /// <summary>
    /// 禾络文档变更响应参数验证
    /// </summary>
    public bool Verify()
    {
        // Accepts every instance, including a ChangeType left at its default and empty Single and
        // Double lists.
        return true;
    }
}
