using JSON.GTA.API.Contract.Entity;
namespace JSON.GTA.API.Contract.Interface
{
    /// <summary>
    /// Manage pickup staff records; Delete takes the whole record, not an id.
    /// </summary>
    public interface ILanShouPeopleOperation
    {
        bool Delete(LanShouPeople lanShouPeople);

        LanShouPeople[] GetLanShouPeoples();

        bool Save(LanShouPeople lanShouPeople);

        bool Update(LanShouPeople lanShouPeople);
    }
}
