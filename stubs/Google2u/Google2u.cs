// Stand-in for the Google2u runtime: the interfaces that the generated table classes (Words, WindowsNames, Sentences) and their rows implement.
namespace Google2u
{
    /// <summary>A row of a generated table: its columns' texts, by column name ("en", "fr"...) or index.</summary>
    public interface IGoogle2uRow
    {
        int Length { get; }
        string this[int i] { get; }
        string GetStringDataByIndex(int index);
        string GetStringData(string colID);
    }

    /// <summary>A generated table: its rows by row id.</summary>
    public interface IGoogle2uDB
    {
        IGoogle2uRow GetGenRow(string in_RowString);
    }
}
