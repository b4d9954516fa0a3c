/*
 * A plain rectangle shape whose only behaviour of its own is its initial size, chosen by the
 * display area.
 */
using System;

namespace Smarcha
{
	/// <summary>
	/// Summary description for ElementRectangle.
	/// </summary>
	[Serializable]	
	class ElementRectangle : ElementModel
	{
		public ElementRectangle()
		{
			// serializer used
		}
		public ElementRectangle(string _name, string _category, string _imgindicator)
		{
			Reset(_name ,_category, _imgindicator);
			InitializeAttribute();
		}

		public override void SetInitialSize(string _indi)
		{			
			// Any _indi other than "main" or "panel" leaves the size as it was.
			if(_indi == "main")
				this.SetSize(Glb.ELE_LONG_ON_MAIN, Glb.ELE_SHORT_ON_MAIN);

			if(_indi == "panel")
				this.SetSize(Glb.ELE_LONG_ON_PANEL, Glb.ELE_SHORT_ON_PANEL);
		}
	}
}
