/*
 * Holds one field's layout data: its key and name, prefix and suffix text, group and criterion
 * numbers, justification, position and index position, and a selection flag, all given starting
 * values.
 */
namespace SYBETO.UI.Manager
{
	class PLLegField
	{
		internal string fieldKey;
		internal	string fieldName;
		internal	string prefix;
		internal	string suffix;
		internal	string groupNo;
		internal	string critNo;
		internal	int	justification;
		internal	int left;
		internal	int top;
		internal	int idxLeft;
		internal	int idxTop;
		internal	bool selected;
		public PLLegField(string key, string name)
		{
			fieldKey		= key;
			fieldName		= name;
			prefix			= "";
			suffix			= "";
			groupNo			= "";
			critNo			= "";
			justification   = 0;
			left			= 0;
			top				= 0;
			idxLeft			= -1;
			idxTop			= -1;
			selected		= true;
		}
	}
}
