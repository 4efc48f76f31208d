/*
 * MemoryPack-serializable link between a device and a company, identified by their two ids.
 */
using MemoryPack;

namespace BRITETO.Models.RelationModels
{
    [MemoryPackable]
    public partial class CompanyDevice
    {
        public int DeviceId { get; set; }
        public int CompanyId { get; set; }
        /// <summary>
        /// Takes CompanyId modulo count, then bitwise-ANDs that with DeviceId; for example,
        /// DeviceId 6, CompanyId 7 and count 4 give 7 % 4 = 3 and 6 &amp; 3 = 2. A count of zero
        /// throws DivideByZeroException.
        /// </summary>
        public int GetSection(int count) => DeviceId & (CompanyId % count);
    }
}
