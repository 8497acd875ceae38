namespace cs_torviTo.Charts
{
    /// <summary>
    /// Serie info for each chart
    /// </summary>
    internal class SerieValueInfo
    {
        /// <summary>
        /// Gets or sets a value indicating whether this instance is cos fi.
        /// </summary>
        /// <value><c>true</c> if this instance is cos fi; otherwise, <c>false</c>.</value>
        public bool IsCosFi
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets the color.
        /// </summary>
        /// <value>
        /// The color.
        /// </value>
        public int ArgbColor
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>
        /// The title.
        /// </value>
        public string Title
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets the unit or label.
        /// </summary>
        /// <value>
        /// The unit or label.
        /// </value>
        public string UnitOrLabel
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public double Value
        {
            get; 
            set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SerieValueInfo"/> class.
        /// </summary>
        /// <param name="isCosFi">if set to <c>true</c> [is cos fi].</param>
        /// <param name="argbColor">Color of the argb.</param>
        /// <param name="title">The title.</param>
        /// <param name="unitOrLabel">The unit or label.</param>
        /// <param name="value">The value.</param>
        public SerieValueInfo(bool isCosFi, int argbColor, string title, string unitOrLabel, double value)
        {
            IsCosFi = isCosFi;
            ArgbColor = argbColor;
            Title = title;
            UnitOrLabel = unitOrLabel;
            Value = value;
        }
    }
}
