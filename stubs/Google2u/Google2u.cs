// Stand-in for the Google2u runtime: the interfaces that the generated table classes (Words, WindowsNames, Sentences) and their rows implement.
namespace Google2u
{
    /// <summary>A row of a generated table.</summary>
    public interface IGoogle2uRow { }

    /// <summary>A generated table.</summary>
    public interface IGoogle2uDB { }
}
