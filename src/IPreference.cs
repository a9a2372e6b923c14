/*
 * Contract for settings objects that can reset defaults and save themselves.
 */
namespace Common.Preferences
{
    public interface IPreference
    {
        void SetStandardValues();

        void Save(string path);
    }
}
