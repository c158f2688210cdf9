namespace ELLATRO.QProgramPlatform.Enums
{
    /// <summary>
    /// Result of checking the lines of a Q program segment; 0 means every line is valid.
    /// </summary>
    public enum ProgramLineValidation
    {
        /// <summary>Every line holds a command the drive takes.</summary>
        OK = 0,

        /// <summary>A line is not a command name with an optional parameter.</summary>
        InvalidCommand = 1,

        /// <summary>The segment has more lines than it holds (62, PC1 to PC62 in the files).</summary>
        TooManyLines = 2,
    }
}
