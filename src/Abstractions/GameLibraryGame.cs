using System;

namespace MelraZo.DataAcquisition.Abstractions
{
    /// <summary>
    /// A game of the host's library.
    /// </summary>
    public class GameLibraryGame
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Nickname { get; set; }
        public string Launcher { get; set; }
        public string Args { get; set; }
        public string WorkDirectory { get; set; }
        public bool IsFavorite { get; set; }
        /// <summary>
        /// Distribution platform name, such as "Steam".
        /// </summary>
        public string Platform { get; set; }
        public GameLibraryCoverTypes CoverType { get; set; }
    }
}
