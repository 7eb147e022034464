/*
 * Declares no members; IMainViewModel lists post-its through this type.
 */
namespace FrameworkBases.Interfaces
{
    public interface IPostIt
    {
    }
}
