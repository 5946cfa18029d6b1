/*
 * Lists the two interface layouts; Tree is pinned to 0 and Browser follows as 1.
 */
namespace TelleTro {
    //软件界面结构
    public enum SoftStructure {
        Tree = 0,
        Browser
    }
}
