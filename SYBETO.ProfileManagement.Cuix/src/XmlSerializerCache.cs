/*
 * Keeps one lazily built set of XmlSerializer objects keyed by type, so the main CUI types are
 * serialized with serializers built once. GetInstance creates the single instance and fills its
 * map through FillSm, and GetSerializer then serves from that map. Each serializer gets
 * XmlAttributeOverrides chosen per type: the ribbon root gets overrides that map item members to
 * concrete element names, and uncached types get a smaller ribbon-row override.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SYBETO.ProfileManagement.Cuix
{
	class XmlSerializerCache
	{
		/// <summary>
		/// Shared by all callers, and assigned only in GetInstance while it is still null.
		/// </summary>
		static XmlSerializerCache instance;

		/// <summary>
		/// Maps each type to a prebuilt serializer; FillSm adds four entries and later code only
		/// reads it.
		/// </summary>
		Dictionary<System.Type, XmlSerializer> sm;

		/// <summary>
		/// Private, so instances come only from GetInstance.
		/// </summary>
		XmlSerializerCache()
		{
		}

		public static XmlSerializerCache GetInstance()
		{
			if (instance == null)
			{
				instance = new XmlSerializerCache();
				// FillSm writes through the static field, so it must run after instance is
				// assigned; swapping these two lines would dereference null.
				instance.FillSm();
			}

			return instance;
		}

		void FillSm()
		{
			instance.sm = new Dictionary<System.Type, XmlSerializer>();

			instance.sm.Add(typeof(CustSectionType), new XmlSerializer(typeof(CustSectionType), instance.GetAttributeOverrides<CustSectionType>()));
			instance.sm.Add(typeof(WorkspaceRootType), new XmlSerializer(typeof(WorkspaceRootType), instance.GetAttributeOverrides<WorkspaceRootType>()));
			instance.sm.Add(typeof(MenuGroupType), new XmlSerializer(typeof(MenuGroupType), instance.GetAttributeOverrides<MenuGroupType>()));
			instance.sm.Add(typeof(RibbonRootType), new XmlSerializer(typeof(RibbonRootType), instance.GetAttributeOverrides<RibbonRootType>()));
		}

		/// <summary>
		/// Overrides for types missing from the map: the RibbonRowItem member of RibbonRowType is
		/// read from one of three named elements, so a RibbonRowPanel element becomes a
		/// RibbonRowPanelType.
		/// </summary>
		XmlAttributeOverrides GetAttributeOverrides()
		{
			XmlAttributes catAttributes1 = new XmlAttributes();

			XmlElementAttribute attr2RibbonRowItem1 = new XmlElementAttribute();
			attr2RibbonRowItem1.ElementName = "RibbonSplitButton";
			attr2RibbonRowItem1.Type = typeof(RibbonSplitButtonType);
			catAttributes1.XmlElements.Add(attr2RibbonRowItem1);

			XmlElementAttribute attr2RibbonRowItem2 = new XmlElementAttribute();
			attr2RibbonRowItem2.ElementName = "RibbonRowPanel";
			attr2RibbonRowItem2.Type = typeof(RibbonRowPanelType);
			catAttributes1.XmlElements.Add(attr2RibbonRowItem2);

			XmlElementAttribute attr2RibbonRowItem3 = new XmlElementAttribute();
			attr2RibbonRowItem3.ElementName = "RibbonCommandButton";
			attr2RibbonRowItem3.Type = typeof(RibbonCommandButtonType);
			catAttributes1.XmlElements.Add(attr2RibbonRowItem3);

			XmlAttributeOverrides catOverrides = new XmlAttributeOverrides();
			catOverrides.Add(typeof(RibbonRowType), "RibbonRowItem", catAttributes1);

			return catOverrides;
		}

		XmlAttributeOverrides GetAttributeOverrides<T>()
		{
			// Switches on the simple type name, so only RibbonRootType gets custom overrides; the
			// other three cached types get empty overrides and rely on the attributes on their
			// classes.
			switch (typeof(T).Name)
			{
				case "RibbonRootType":
					return GetAttributeOverrides__RibbonRoot();
				default:
					return new XmlAttributeOverrides();
			}
   		}
		/// <summary>
		/// Extends the row item mapping to six element names and reuses that same XmlAttributes
		/// object for the items of RibbonSplitButtonType, so a split button can nest the same
		/// elements a row holds; panel source items map to RibbonRow or RibbonPanelBreak.
		/// </summary>
		XmlAttributeOverrides GetAttributeOverrides__RibbonRoot()
		{
			XmlAttributes catAttributes1 = new XmlAttributes();

			XmlElementAttribute attr2RibbonRowItem1 = new XmlElementAttribute();
			attr2RibbonRowItem1.ElementName = "RibbonSplitButton";
			attr2RibbonRowItem1.Type = typeof(RibbonSplitButtonType);
			catAttributes1.XmlElements.Add(attr2RibbonRowItem1);

			XmlElementAttribute attr2RibbonRowItem2 = new XmlElementAttribute();
			attr2RibbonRowItem2.ElementName = "RibbonRowPanel";
			attr2RibbonRowItem2.Type = typeof(RibbonRowPanelType);
			catAttributes1.XmlElements.Add(attr2RibbonRowItem2);

			XmlElementAttribute attr2RibbonRowItem3 = new XmlElementAttribute();
			attr2RibbonRowItem3.ElementName = "RibbonCommandButton";
			attr2RibbonRowItem3.Type = typeof(RibbonCommandButtonType);
			catAttributes1.XmlElements.Add(attr2RibbonRowItem3);


			XmlElementAttribute attr2RibbonRowItem4 = new XmlElementAttribute();
			attr2RibbonRowItem4.ElementName = "RibbonToggleButton";
			attr2RibbonRowItem4.Type = typeof(RibbonToggleButtonType);
			catAttributes1.XmlElements.Add(attr2RibbonRowItem4);

			XmlElementAttribute attr2RibbonRowItem5 = new XmlElementAttribute();
			attr2RibbonRowItem5.ElementName = "RibbonControl";
			attr2RibbonRowItem5.Type = typeof(RibbonControlType);
			catAttributes1.XmlElements.Add(attr2RibbonRowItem5);

			XmlElementAttribute attr2RibbonRowItem6 = new XmlElementAttribute();
			attr2RibbonRowItem6.ElementName = "RibbonSeparator";
			attr2RibbonRowItem6.Type = typeof(RibbonSeparatorType);
			catAttributes1.XmlElements.Add(attr2RibbonRowItem6);


			XmlAttributes catAttributes3 = new XmlAttributes();

			XmlElementAttribute attr2PanelSourceItem1 = new XmlElementAttribute();
			attr2PanelSourceItem1.ElementName = "RibbonRow";
			attr2PanelSourceItem1.Type = typeof(RibbonRowType);
			catAttributes3.XmlElements.Add(attr2PanelSourceItem1);

			XmlElementAttribute attr2PanelSourceItem2 = new XmlElementAttribute();
			attr2PanelSourceItem2.ElementName = "RibbonPanelBreak";
			attr2PanelSourceItem2.Type = typeof(RibbonPanelBreakType);
			catAttributes3.XmlElements.Add(attr2PanelSourceItem2);



			XmlAttributeOverrides catOverrides = new XmlAttributeOverrides();
			catOverrides.Add(typeof(RibbonRowType), "RibbonRowItem", catAttributes1);
			catOverrides.Add(typeof(RibbonSplitButtonType), "RibbonSplitButtonItem", catAttributes1);
			catOverrides.Add(typeof(RibbonPanelSourceType), "RibbonPanelSourceItem", catAttributes3);

			return catOverrides;
		}

		public XmlSerializer GetSerializer(System.Type key)
		{
			if (!instance.sm.ContainsKey(key))
			{
				// Each call for a type outside the map builds a new serializer, and the result is
				// not added to sm.
				var catOverrides = instance.GetAttributeOverrides();
				return new XmlSerializer(key, catOverrides);
			}

			return instance.sm[key];
		}
	}
}
