/*
 * Two regex pattern constants, already escaped for Regex, each matching the one-line snippet shown
 * in its summary.
 */
namespace RalveFen.ClearTrojan
{
    public class RegexPattern
    {
        /// <summary>
        /// <%execute(request("value"))%>
        /// </summary>
        public const string ASP_ONE_TROJAN = "execute\\(request\\(\".*\"\\)";

        /// <summary>
        /// <?php @eval($_POST['value']);?>
        /// </summary>
        public const string PHP_ONE_TROJAN = "eval\\(\\$_POST\\[\\'?.*\\'?\\]\\)\\;?";
    }
}
