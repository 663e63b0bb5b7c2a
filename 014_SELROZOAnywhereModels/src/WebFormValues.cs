namespace SELROZO.Anywhere.Models
{
    /// <summary>
    /// Web form values Class
    /// </summary>
    public class WebFormValues
    {
        /// <summary>
        /// Form field id
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Form field value
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Form field label
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// Display value 
        /// </summary>
        public string DisplayResponse { get; set; }
    }
}
