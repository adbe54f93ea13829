/*
 * Party variant for e-mail; it adds a Name and a Text field to the inherited contact and address
 * fields.
 */
namespace Sitecore.Commerce.Entities
{
    public class EmailParty : Party
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        /// <value>
        /// The text.
        /// </value>
        public string Text { get; set; }
    }
}
