/*
 * Named choices for tag, regex or literal mode, task, and part or full matching.
 */
namespace iTunMoreLib
{
    public enum TagID {Album, Artist, Composer, Comment, Name, Genre, Lyric ,None}

    public enum Regx {  Regx, normal }

    /// <summary>
    /// タスクの確定
    /// </summary>
    public enum SelectTask { tskPList, tskBach  }

    public enum Containt { Part, Full }
}
