using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using TELTATRO.XmlKit;

namespace TELTATRO.CatapultSearchFilterSetEditorKit
{
	public class SearchFilterOrder : List<XmlNode>
	{
		public bool Ordered { get; set; } = true;
		List<XmlNode> mAlphaOrder = new List<XmlNode>();

		/// <summary>
		/// Create an order list based on the attributed order and then the alphabetic order for nodes without
		/// orders set.
		/// </summary>
		/// <remarks>
		/// 1. Assign specified orders to XmlNodes with orders specified. The first node claiming a position keeps it.
		/// 2. Every other XmlNode, taken in alphabetical order, gets the next free position.
		/// </remarks>
		public SearchFilterOrder(XmlNode rootNode)
			: base(rootNode.ChildNodes.Cast<XmlNode>())
		{
			// Make a copy - an alphabetical order
			mAlphaOrder = new List<XmlNode>(this);
			SortAlpha();

			var ordLookup = new XmlNode[mAlphaOrder.Count];

			// Mark the nodes with orders specified
			foreach (XmlNode node in rootNode.ChildNodes)
			{
				int order = XmlNodeWrapper.GetAttributeInt(node, "Order", -1);
				if (order > -1 && order < Count && ordLookup[order] == null)
				{
					ordLookup[order] = node;
				}
			}

			// Sort
			int ord = 0;
			foreach (XmlNode node in mAlphaOrder)
			{
				int order = XmlNodeWrapper.GetAttributeInt(node, "Order", -1);
				if (order >= 0 && order < Count && (ordLookup[order] == null || ordLookup[order] == node))
				{
					// Don't move those already holding their position
					// For instance if node A has order 1, B 2, and C 2, C is moved to the next free position
					continue;
				}

				// Find the next unallocated position
				while (ordLookup[ord] != null)
				{
					ord++;
				}

				ordLookup[ord] = node;
			}

			// Now reset this
			for (ord = 0; ord < ordLookup.Length; ord++)
			{
				this[ord] = ordLookup[ord];
			}
		}

		/// <summary>
		/// Add - inserted nodes follow their alphabetical predecessor
		/// </summary>
		public SearchFilterOrder(SearchFilterOrder other, XmlDocumentFragment frag)
			: base(other)
		{
			mAlphaOrder = new List<XmlNode>(this);
			SortAlpha();

			foreach(XmlNode node in frag.ChildNodes)
			{
				if (node.NodeType != XmlNodeType.Element)
					continue;

				mAlphaOrder.Add(node);
				SortAlpha();
				int idx = mAlphaOrder.IndexOf(node);

				if (idx == 0)
				{
					Insert(0, node);
				}
				else
				{
					XmlNode prev = mAlphaOrder[idx - 1];
					int preIdx = IndexOf(prev);

					Insert(preIdx + 1, node);
				}
			}
		}

		/// <summary>
		/// Rename - stable alphabetical sort
		/// </summary>
		public SearchFilterOrder(SearchFilterOrder other, XmlNode renameNode, string newName)
			: base(other)
		{
			mAlphaOrder = new List<XmlNode>(this);
			mAlphaOrder.Sort((x, y) =>
			{
				string xName = x == renameNode ? newName : XmlNodeWrapper.GetAttributeString(x, "Name");
				string yName = y == renameNode ? newName : XmlNodeWrapper.GetAttributeString(y, "Name");
				return xName.CompareTo(yName);
			});

			if (XmlNodeWrapper.GetAttributeString(renameNode, "Order") == null)
			{
				Remove(renameNode);
				int insertIdx = 0;
				for (int i = 0; i < Count; i++)
				{
					string curName = XmlNodeWrapper.GetAttributeString(this[i], "Name");

					if (newName.CompareTo(curName) <= 0)
					{
						break;
					}
					insertIdx = i + 1;
				}

				Insert(insertIdx, renameNode);
			}
		}

		/// <summary>
		/// Remove - Remove from XML, are still sorted to remove orphan orders.
		/// </summary>
		public SearchFilterOrder(SearchFilterOrder other, XmlNode removeNode)
			: base(other)
		{
			mAlphaOrder = new List<XmlNode>(this);
			Remove(removeNode);
			mAlphaOrder.Remove(removeNode);
		}

		public SearchFilterOrder(SearchFilterOrder other, List<XmlNode> nodes, bool moveUp)
			: base(other)
		{
			mAlphaOrder = new List<XmlNode>(this);
			SortAlpha();

			if (moveUp)
			{
				for (int i = 0; i < nodes.Count; i++)
				{
					XmlNode node = nodes[i];
					int oldIdx = IndexOf(node);
					Remove(node);
					Insert(oldIdx - 1, node);
				}
			}
			else
			{
				for (int i = nodes.Count - 1; i >= 0; i--)
				{
					XmlNode node = nodes[i];
					int oldIdx = IndexOf(node);
					Remove(node);
					Insert(oldIdx + 1, node);
				}
			}
		}

		/// <summary>
		/// Makes this order alphabetical if resetOrder is true
		/// </summary>
		public SearchFilterOrder(SearchFilterOrder other, bool resetOrder = false)
			: base(other)
		{
			mAlphaOrder = new List<XmlNode>(this);
			SortAlpha();

			if (resetOrder)
			{
				// Clear the list and go alphabetical
				Clear();
				AddRange(mAlphaOrder);
				Ordered = false;
			}
		}

		public void WriteToXml()
		{
			if (Ordered)
			{
				for (int i = 0; i < Count; i++)
				{
					XmlNode node = this[i];
					XmlNodeWrapper.SetAttribute(node, "Order", i);
				}
			}
			else
			{
				for (int i = 0; i < Count; i++)
				{
					XmlNode node = this[i];
					XmlNodeWrapper.SetAttribute(node, "Order", null);
				}
			}
		}

		private void SortAlpha()
		{
			mAlphaOrder.Sort((x, y) => XmlNodeWrapper.GetAttributeString(x, "Name").CompareTo(XmlNodeWrapper.GetAttributeString(y, "Name")));
		}
	}

}
