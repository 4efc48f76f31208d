using BRITETO.Models.CommandModels;
using BRITETO.Models.DataTransferObjectModels;
using BRITETO.Models.RelationModels;
using BRITETO.Models.ResponseModels;

namespace BRITETO.Models.ApiModels;

/// <summary>
/// Each single entity takes one bit, so values combine with OR; for example Owner | Company is 1 |
/// 4 = 5.
/// </summary>
[Flags]
public enum Includes
{
    Nothing = 0,

    Owner = 1,
    /// <summary>
    /// Plural names are aliases with the same bit, so Owner and Owners can never be told apart.
    /// </summary>
    Owners = Owner,

    Device = Owner << 1,
    Devices = Device,

    Company = Device << 1,
    Companies = Company,

    /// <summary>
    /// ControlCompanies has its own bit, 8, separate from Company.
    /// </summary>
    ControlCompanies = Company << 1,

    Command = ControlCompanies << 1,
    Commands = Command,

    Response = Command << 1,
    Responses = Response,

    OwnerDevice = Response << 1,
    OwnerDevices = OwnerDevice,

    CompanyOwner = OwnerDevice << 1,
    CompanyOwners = CompanyOwner
}
