namespace cs_torviTo.Charts
{
    using System;

    /// <summary>
    /// Serie info for each chart
    /// </summary>
    internal class SerieInfo
    {
        /// <summary>
        /// Gets or sets the line.
        /// </summary>
        /// <value>
        /// The line.
        /// </value>
        public string Line
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the unit.
        /// </summary>
        /// <value>
        /// The unit.
        /// </value>
        public string Unit
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SerieInfo"/> class.
        /// </summary>
        /// <param name="line">The line.</param>
        /// <param name="name">The name.</param>
        /// <param name="res">Global resource manager.</param>
        public SerieInfo(string line, string name, System.Resources.ResourceManager res)
        {
            Line = line;
            Name = name;
            // The unit is resolved once from the name at construction time and is not refreshed if
            // Name is changed later.
            Unit = name.GetUnitForVariable(res, true);            
        }

        /// <summary>
        /// Returns a <see cref="String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Returning Line lets list controls show this object by its line text.
            return Line;
        }
    }
}
