/*
 * MemoryPack-serializable update record carrying Id and Pos; GetSection is Id modulo count, e.g.
 * 10 % 4 = 2.
 */
using MemoryPack;
using BRITETO.Models.UpdateModels;

namespace BRITETO.Models.AttachmentModels
{
    [MemoryPackable]
    public partial class AttachmentUploadCancelled : IUpdateData
    {
        public long Id { get; set; }
        public long Pos { get; set; }
        public int GetSection(int count) => (int)(Id % count);
    }
}
