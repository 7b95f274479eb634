/*
 * Create builds a word-of-command string from filter ids for a share type, and Copy consumes it.
 */
using JSON.GTA.API.Contract.Enum;

namespace JSON.GTA.API.Contract.Interface
{
    public interface IWordOfCommand
    {
        string Create(ShareRecordType shareType, int[] filterInfoIds);

        bool Copy(ShareRecordType shareType, string wordOfCommand);
    }
}
