/*
 * Declares local storage of AnalysisModel profiles: saving, deleting, checking existence, looking
 * one up by name, and listing all as an observable collection.
 */
using System.Collections.ObjectModel;

namespace Numerology.Services
{
    using Model;

    public interface ILocalDatabaseService
    {
        bool DeleteProfile(AnalysisModel profile);
        ObservableCollection<AnalysisModel> GetProfiles();
        bool SaveProfileToLocal(AnalysisModel profile);
        AnalysisModel GetMyProfile(string name);
        bool IsRecordExists(AnalysisModel profile);
    }
}
