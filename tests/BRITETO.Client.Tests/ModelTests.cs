/*
 * Checks the logic carried by client models: the release check, MemoryPack round trips of response
 * and change parameters, subscription changes applied from JSON, the capped lists of
 * PassiveChange, the section an update falls into, and ErrorCode numbers pinned so that
 * renumbering the enum fails a test.
 */
using System.Text.Json;
using BRITETO.Api;
using BRITETO.Models.AttachmentModels;
using BRITETO.Models.ChangeModels;
using BRITETO.Models.CommandModels;
using BRITETO.Models.DeviceModels;
using BRITETO.Models.HolooModels;
using BRITETO.Models.PassiveModels;
using BRITETO.Models.RelationModels;
using BRITETO.Models.ResponseModels;
using BRITETO.Models.ResponseModels.Parameters;
using BRITETO.Models.UpdateModels;
using MemoryPack;
using Xunit;

namespace BRITETO.Client.Tests;

public class ModelTests
{
    [Fact]
    public void ReleaseCheck_NeedsIdSizeAndLowercaseSha256()
    {
        // The hash must be 64 lowercase characters: 63 'a' plus "0" passes, while an uppercase
        // last letter, only 63 characters or null fail. For the size, 256 << 20 passes, while one
        // byte more and 0 fail, and ReleaseId 0 fails.
        string sha = new('a', 63);
        Assert.True(new ClientRelease { ReleaseId = 1, Size = 256L << 20, Sha256 = sha + "0" }.IsValid());
        Assert.False(new ClientRelease { ReleaseId = 1, Size = (256L << 20) + 1, Sha256 = sha + "0" }.IsValid());
        Assert.False(new ClientRelease { ReleaseId = 0, Size = 1, Sha256 = sha + "0" }.IsValid());
        Assert.False(new ClientRelease { ReleaseId = 1, Size = 0, Sha256 = sha + "0" }.IsValid());
        Assert.False(new ClientRelease { ReleaseId = 1, Size = 1, Sha256 = sha + "A" }.IsValid());
        Assert.False(new ClientRelease { ReleaseId = 1, Size = 1, Sha256 = sha }.IsValid());
        Assert.False(new ClientRelease { ReleaseId = 1, Size = 1, Sha256 = null! }.IsValid());
    }

    [Fact]
    public void ResponseParameters_PackTheirOwnType()
    {
        // GetContent packs the parameter itself with MemoryPack, so the bytes deserialize straight
        // into the same type; a Remove change with one old/new pair keeps both ids.
        var receipt = new HolooReceiptResponseParameter { Items = [new HolooReceipt { Id = 5, TotalAmount = 12.5 }], Description = "x" };
        var read = MemoryPackSerializer.Deserialize<HolooReceiptResponseParameter>(receipt.GetContent())!;
        Assert.Equal((5L, 12.5, "x"), (read.Items.Single().Id, read.Items.Single().TotalAmount, read.Description));

        var change = new HolooWarehouseTransferChangeParameter { ChangeType = ChangeType.Remove, Double = [new() { OldItem = new() { Id = 1 }, NewItem = new() { Id = 2 } }] };
        var readChange = MemoryPackSerializer.Deserialize<HolooWarehouseTransferChangeParameter>(change.GetContent())!;
        Assert.Equal((ChangeType.Remove, 1, 2), (readChange.ChangeType, readChange.Double.Single().OldItem.Id, readChange.Double.Single().NewItem.Id));

        // Each parameter reports its own ResponseType, while NullResponseParameter reports the
        // type it was built with and packs no bytes.
        IResponseParameter[] kinds = [new DeviceAppResponseParameter(), new HolooAccountChangeParameter(), new HolooWarehouseTransferResponseParameter(), new NullResponseParameter(ResponseType.File)];
        Assert.Equal([ResponseType.DeviceApp, ResponseType.HolooAccountChange, ResponseType.HolooWarehouseTransfer, ResponseType.File], kinds.Select(k => k.GetResponseType()));
        Assert.Empty(kinds[^1].GetContent());
        // Cutting the packed bytes to 3 makes MemoryPack throw, so a truncated payload fails
        // instead of giving a partial object.
        Assert.Throws<MemoryPackSerializationException>(() => MemoryPackSerializer.Deserialize<HolooReceiptResponseParameter>(receipt.GetContent()[..3]));
    }

    [Fact]
    public void Changes_ApplyJsonSubscriptionValues()
    {
        // A Value read from JSON arrives as a JsonElement, and Type 0 reads it as the subscription
        // flags: 4097 becomes HolooProductAdd | AutomaticBackup, and 1 becomes
        // DeviceLastActiveChange.
        var companyOwner = new CompanyOwner { Subscriptions = CompanyOwnerSubscriptions.HolooInvoiceAdd };
        JsonSerializer.Deserialize<ClientCompanyOwnerChange>("""{"Type":0,"Value":4097}""")!.Apply(companyOwner);
        Assert.Equal(CompanyOwnerSubscriptions.HolooProductAdd | CompanyOwnerSubscriptions.AutomaticBackup, companyOwner.Subscriptions);

        var ownerDevice = new OwnerDevice();
        JsonSerializer.Deserialize<ClientOwnerDeviceChange>("""{"Type":0,"Value":1}""")!.Apply(ownerDevice);
        Assert.Equal(OwnerDeviceSubscriptions.DeviceLastActiveChange, ownerDevice.Subscriptions);

        // Type 1 leaves the subscriptions as they were, even with a string value. With Type 0, a
        // JSON string throws InvalidOperationException and an int set in code throws
        // InvalidCastException, so only a JSON number works for that type.
        new ClientOwnerDeviceChange { Type = (OwnerDeviceChangeType)1, Value = "ignored" }.Apply(ownerDevice);
        Assert.Equal(OwnerDeviceSubscriptions.DeviceLastActiveChange, ownerDevice.Subscriptions);
        Assert.Throws<InvalidOperationException>(() => JsonSerializer.Deserialize<ClientOwnerDeviceChange>("""{"Value":"on"}""")!.Apply(ownerDevice));
        Assert.Throws<InvalidCastException>(() => new ClientCompanyOwnerChange { Value = 1 }.Apply(companyOwner));

        // TargetToSubscription pairs TargetType.Subscription with the flag packed by MemoryPack.
        var (type, bytes) = CompanyOwnerSubscriptions.HolooDocumentEdit.TargetToSubscription();
        Assert.Equal((TargetType.Subscription, CompanyOwnerSubscriptions.HolooDocumentEdit), (type, MemoryPackSerializer.Deserialize<CompanyOwnerSubscriptions>(bytes)));
    }

    [Fact]
    public void PassiveChange_CapsListsAndSearchesInOrder()
    {
        // Only 1000 of the 1001 adds stay, so IsExceedLimits remains false. The new side holds
        // Added plus the new items of changes, and the old side holds Removed plus the old items
        // of changes, which is why "a1" is found twice as new and comes before "old" on the old
        // side.
        var changes = new PassiveChange<string>();
        for (int i = 0; i < 1001; i++) changes.Add(new() { Item = "a" + i });
        changes.Change(new() { OldItem = "old", NewItem = "a1" });
        changes.Remove(new() { Item = "a1" });

        Assert.Equal(1000, changes.Added.Count);
        Assert.False(changes.IsExceedLimits());
        Assert.Equal("old", changes.FirstOrDefault(x => x.StartsWith("o"), old: true));
        Assert.Null(changes.FirstOrDefaultNew(x => x == "old"));
        Assert.Equal(["a1", "a1"], changes.Where(x => x == "a1", old: false));
        Assert.Equal(["a1", "old"], changes.WhereOld(_ => true));

        // Assigning Removed directly skips the cap that Add applies, and 1001 entries make
        // IsExceedLimits true; Clear then empties every list.
        changes.Removed = Enumerable.Range(0, 1001).Select(i => new PassiveChangeObject<string> { Item = "r" }).ToList();
        Assert.True(changes.IsExceedLimits());
        changes.Clear();
        Assert.Null(changes.FirstOrDefault(_ => true));
    }

    /// <summary>
    /// GetSection takes the remainder of an id by the section count, and C#'s % keeps the sign of
    /// the id: 10 % 4 = 2, -7 % 4 = -3 and 7 % 4 = 3. CompanyOwner uses OwnerId (6 % 4 = 2, where
    /// CompanyId 7 would give 3), OwnerDevice gives 1 whether from OwnerId 5 or DeviceId 9, and the
    /// discovery request, with no id set, gives 0.
    /// </summary>
    public static TheoryData<IUpdateData, int> Sections => new()
    {
        { new Command { Id = 10 }, 2 },
        { new AttachmentUploadProgress { Id = -7 }, -3 },
        { new OwnerChanged { Id = 7 }, 3 },
        { new CompanyOwner { OwnerId = 6, CompanyId = 7 }, 2 },
        { new OwnerDevice { OwnerId = 5, DeviceId = 9 }, 1 },
        { new HolooDatabaseDiscoveryRequested(), 0 },
    };

    [Theory]
    [MemberData(nameof(Sections))]
    public void UpdateSections_SpreadByIdAndRejectZero(IUpdateData update, int section)
    {
        Assert.Equal(section, update.GetSection(4));
        // A count of 0 throws DivideByZeroException for every kind, so each one computes a
        // remainder and none returns early.
        Assert.Throws<DivideByZeroException>(() => update.GetSection(0));
    }

    [Fact]
    public void ErrorCodes_KeepTheirNumbers()
    {
        Assert.Equal((3, 23), ((int)ErrorCode.InvalidDevice, (int)ErrorCode.FoundNoOne));
    }
}
