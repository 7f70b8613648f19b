/*
 * Keeps group headers for a list of cached rows as one flat list in display order. Each node
 * covers NodeRange consecutive rows, and its first row is the sum of NodeRange over every earlier
 * node, whatever its level. Expanding a row first splits the owning header so the clicked row
 * starts its own header, then inserts a child directly after it. Collapsing removes the deeper
 * nodes that follow a header and may merge it with the next sibling. Every lookup rescans the
 * list, so the ranges must stay consistent after each change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZendaRex.Helper.Desktop.Controls;

namespace ZendaRex.Helper.TreeView
{
    public class HeaderTreeMap
    {
        /// <summary>
        /// List position, not Parent, decides each node's row offset and which nodes count as its
        /// descendants.
        /// </summary>
        private List<HeaderNode> HeaderNodeMap = new List<HeaderNode>();

        public void Clear()
        {
            HeaderNodeMap.Clear();
        }

        /// <summary>
        /// With a clicked row, the header owning it is made to start exactly at that row and, when
        /// a next object is given, to end just before it; a range-1 child then follows it. With no
        /// clicked row, the child becomes a level-0 node at the front.
        /// </summary>
        public HeaderNode InsertHeaderNodeOnNextLevel(CacheObject clickedCacheObject, int clickedCacheObjectIndex, object tag, CacheObject nextCacheObject) 
        {
            HeaderNode toSplitHeaderNode = null;
            //This means a node was selected by the User (other than root)
            if (clickedCacheObject != null)
            {
                toSplitHeaderNode = GetHeaderNodeFromCacheObject(clickedCacheObjectIndex);
                //User clicked on a node which was already split on below, so split the clicked
                //node and above and below
                if (toSplitHeaderNode != null)
                {
                    SplitBelow(clickedCacheObjectIndex, toSplitHeaderNode, nextCacheObject);
                }
                else //Nothing found split above and below
                {
                    toSplitHeaderNode = SplitAboveAndBelow(clickedCacheObjectIndex, clickedCacheObject.Tag, nextCacheObject);
                }
            }
            return InsertChildAfterParent(toSplitHeaderNode, tag, 1);
        }

        private HeaderNode SplitAboveAndBelow(int clickedCacheObjectIndex, object bLDocumentPropertyValueAndType, CacheObject nextCacheObject)
        {
            HeaderNode newlySplittedUpper = SplitAbove(clickedCacheObjectIndex, bLDocumentPropertyValueAndType);
            SplitBelow(GetCacheIndexOfHeaderNode(newlySplittedUpper), newlySplittedUpper, nextCacheObject);
            return newlySplittedUpper;
        }

        /// <summary>
        /// Cuts the node whose span contains the index. For example, a node at row 2 with range 5
        /// cut at index 4 keeps range 2, and the new sibling after it gets range 3 from row 4. This
        /// path only runs when no node starts at the index, so the old node keeps at least one row.
        /// </summary>
        private HeaderNode SplitAbove(int cacheObjectCacheIndex, object tag)
        {
            HeaderNode toSplitAboveNode = GetHeaderNodeBeforeOnSameLevelCacheIndex(cacheObjectCacheIndex);
            HeaderNode splittedHeaderNode = new HeaderNode();
            splittedHeaderNode.Level = toSplitAboveNode.Level;
            splittedHeaderNode.Parent = toSplitAboveNode.Parent;
            splittedHeaderNode.IsExpanded = false;
            splittedHeaderNode.Tag = tag;

            int toSplitPrevCacheNodeIndex = GetCacheIndexOfHeaderNode(toSplitAboveNode); //should get first node in a row if more than one node on that level
            int newToSplitAboveNodeRange = cacheObjectCacheIndex + 1 - (toSplitPrevCacheNodeIndex + 1);
            int newSplittedNodeRange = toSplitAboveNode.NodeRange - newToSplitAboveNodeRange;

            toSplitAboveNode.NodeRange = newToSplitAboveNodeRange;
            splittedHeaderNode.NodeRange = newSplittedNodeRange;

            //insert lower because it must come below if they do not have the same cache index  
            int indexOfHeaderNode = GetIndexOfHeaderNode(toSplitAboveNode);
            AddNodeAt(indexOfHeaderNode + 1, splittedHeaderNode);
            return splittedHeaderNode;
        }

        /// <summary>
        /// Returns early for a one-row node or when there is no next object. Otherwise the node
        /// ends just before nextCacheObject.Lvi.Index, and a sibling carrying that object's tag
        /// takes the rest. For example, a node at row 4 with range 3 and next index 5 becomes range
        /// 1, and the sibling gets range 2 from row 5.
        /// </summary>
        private void SplitBelow(int toSplitNodeCacheIndex, HeaderNode toSplitNode, CacheObject nextCacheObject)
        {

            if (toSplitNode.NodeRange == 1) //node is on same cache index can't split it
            {
                return;
            }
            if (nextCacheObject == null)
            {
                return;
            }

            HeaderNode splittedHeaderNode = new HeaderNode();
            splittedHeaderNode.Level = toSplitNode.Level;
            splittedHeaderNode.Parent = toSplitNode.Parent;
            splittedHeaderNode.IsExpanded = false;
            splittedHeaderNode.Tag = nextCacheObject.Tag;
            int indexOfHeaderNode = GetIndexOfHeaderNode(toSplitNode);
            AddNodeAt(indexOfHeaderNode + 1, splittedHeaderNode);
            int toSplitNodeNewRange = (nextCacheObject.Lvi.Index) - toSplitNodeCacheIndex;
            int splittedNodeRange = toSplitNode.NodeRange - toSplitNodeNewRange;
            toSplitNode.NodeRange = toSplitNodeNewRange;
            splittedHeaderNode.NodeRange = splittedNodeRange;
        }

        private void AddNodeAt(int index, HeaderNode childHeaderNode)
        {
            if (HeaderNodeMap.Count == index)
            {
                HeaderNodeMap.Add(childHeaderNode);
            }
            else
            {
                HeaderNodeMap.Insert(index, childHeaderNode);
            }
        }

        /// <summary>
        /// Sums the ranges of the nodes before this one; with ranges 3, 2 and 4 the third node
        /// starts at row 5. A null node gives 0, and a node not in the list throws.
        /// </summary>
        public int GetCacheIndexOfHeaderNode(HeaderNode headerNode)
        {
            if (headerNode == null)
            {
                return 0;
            }
            int nodeCacheIndex = 0;

            foreach (HeaderNode node in HeaderNodeMap)
            {
                if (headerNode == node)
                {
                    return nodeCacheIndex;
                }
                nodeCacheIndex += node.NodeRange;
            }
            throw new Exception("cannot find node");
        }

        public HeaderNode GetClosestHeaderNode(CacheObject cacheObject, int cacheObjectIndex)
        {
            return GetClosestHeaderNodeByCacheIndex(cacheObjectIndex);
        }

        /// <summary>
        /// Returns the node whose span from its start up to start plus NodeRange, end excluded,
        /// holds the index. With ranges 3, 2 and 4, index 4 gives the second node. A negative index
        /// or one past the last row gives null.
        /// </summary>
        public HeaderNode GetClosestHeaderNodeByCacheIndex(int cacheIndex)
        {
            int nodeCacheIndex = 0;

            foreach (HeaderNode node in HeaderNodeMap)
            {
                if (cacheIndex >= nodeCacheIndex && cacheIndex < nodeCacheIndex + node.NodeRange)
                {
                    return node;
                }
                nodeCacheIndex += node.NodeRange;
            }
            return null;
        }

        /// <summary>
        /// Matches only a node's first row: with ranges 3, 2 and 4, index 3 gives the second node
        /// and index 4 gives null.
        /// </summary>
        public HeaderNode GetHeaderNodeByHeaderCacheIndex(int cacheIndex)
        {
            int nodeCacheIndex = 0;
            foreach (HeaderNode node in HeaderNodeMap)
            {
                if (cacheIndex == nodeCacheIndex)
                {
                    return node;
                }
                nodeCacheIndex += node.NodeRange;
            }
            return null;
        }

        /// <summary>
        /// A node not in the list has IndexOf -1, so it yields the first node, or null when the
        /// list is empty.
        /// </summary>
        public HeaderNode GetNextHeaderNode(HeaderNode node)
        {
            int index = HeaderNodeMap.IndexOf(node);
            if (HeaderNodeMap.Count > index + 1)
            {
                return HeaderNodeMap[index + 1];
            }
            return null;
        }
        public HeaderNode GetPreviousHeaderNode(HeaderNode node)
        {
            int index = HeaderNodeMap.IndexOf(node);
            if (0 > index - 1)
            {
                return null;
            }
            return HeaderNodeMap[index - 1];
        }

        /// <summary>
        /// Returns a header only when one starts exactly at the index, which lets callers tell a
        /// header's own row from a row inside its span.
        /// </summary>
        public HeaderNode GetHeaderNodeFromCacheObject(int cacheObjectIndex)
        {
            return GetHeaderNodeByHeaderCacheIndex(cacheObjectIndex);
        }

        /// <summary>
        /// Uses the same span search as GetClosestHeaderNodeByCacheIndex and ignores level, but
        /// throws instead of returning null.
        /// </summary>
        private HeaderNode GetHeaderNodeBeforeOnSameLevelCacheIndex(int cacheIndex)
        {
            int nodeCacheIndex = 0;
            foreach (HeaderNode node in HeaderNodeMap)
            {
                if (cacheIndex >= nodeCacheIndex && cacheIndex < nodeCacheIndex + node.NodeRange)
                {
                    return node;
                }
                nodeCacheIndex += node.NodeRange;
            }
            throw new Exception("cannot find node");
        }

        /// <summary>
        /// The index must be a header's first row. The deeper nodes that follow it are removed, and
        /// their ranges are summed as the result. For example, with A(level 0, range 1), B(1, 3),
        /// C(2, 2) and D(0, 4), collapsing A removes B and C, returns 5, and merges D into A,
        /// giving A range 5. A header that is last in the list returns 0 without merging.
        /// </summary>
        public int RemoveAllChildrenOfParent(CacheObject cacheObjectToCollaspe, int cacheObjectIndex)
        {
            List<HeaderNode> headerNodesToRemoveChildHeaderNodesFrom = new List<HeaderNode>();
            HeaderNode parentHeaderNode = GetHeaderNodeFromCacheObject(cacheObjectIndex);
            HeaderNode nextHeaderNode = GetNextHeaderNode(parentHeaderNode);
            if (nextHeaderNode == null)
            {
                return 0;
            }

            while (nextHeaderNode != null && nextHeaderNode.Level > parentHeaderNode.Level)
            {
                headerNodesToRemoveChildHeaderNodesFrom.Add(nextHeaderNode);
                nextHeaderNode = GetNextHeaderNode(nextHeaderNode);
            }

            int topMostResultSetRowForSelectedNode = 0;
            foreach (HeaderNode headerNode in headerNodesToRemoveChildHeaderNodesFrom)
            {
                topMostResultSetRowForSelectedNode += headerNode.NodeRange;
                HeaderNodeMap.Remove(headerNode);
            }

            HeaderNode nextHeaderNodeBelowBase = GetNextHeaderNode(parentHeaderNode);
            MergeNodes(parentHeaderNode, nextHeaderNodeBelowBase);
            return topMostResultSetRowForSelectedNode;
        }

        /// <summary>
        /// Merges only an unexpanded node at the same level, adding its rows to the earlier node.
        /// </summary>
        private void MergeNodes(HeaderNode nodeToMergeInto, HeaderNode node)
        {
            if (node != null && nodeToMergeInto != null && nodeToMergeInto.Level == node.Level && !node.IsExpanded)
            {
                nodeToMergeInto.NodeRange += node.NodeRange;
                HeaderNodeMap.Remove(node);
            }
        }

        private int GetIndexOfHeaderNode(HeaderNode parent)
        {
            return HeaderNodeMap.IndexOf(parent);
        }

        public HeaderNode InsertHeaderNodeOnNextLevel(HeaderNode headerPropertyType, object tag, int range)
        {
            return InsertChildAfterParent(headerPropertyType, tag, range);
        }

        public void OutputDebugTree()
        {
        }

        /// <summary>
        /// Marks the parent expanded and inserts the child directly after it, ahead of any older
        /// children. A null parent has IndexOf -1, so the child goes to index 0 at level 0 with no
        /// parent.
        /// </summary>
        private HeaderNode InsertChildAfterParent(HeaderNode headerNodeParent, object childTag, int childRange)
        {
            HeaderNode headerNodeChild = new HeaderNode();

            if (headerNodeParent != null)
            {
                headerNodeParent.IsExpanded = true;
                headerNodeChild.Level = headerNodeParent.Level + 1;
                headerNodeChild.Parent = headerNodeParent;
            }

            headerNodeChild.NodeRange = childRange;
            headerNodeChild.Tag = childTag;
            headerNodeChild.IsExpanded = false;

            int indexOfHeaderNode = GetIndexOfHeaderNode(headerNodeParent);
            AddNodeAt(indexOfHeaderNode + 1, headerNodeChild);
            return headerNodeChild;
        }

        /// <summary>
        /// Walks backwards while nodes are at least as deep, adding the ranges of same-level nodes
        /// and stopping at the first shallower one. For example, with P(0), X(1, range 2), Y(2,
        /// range 5) and Z(1, range 3), Z gives 2; null gives 0.
        /// </summary>
        public int GetNodeRangeOfPreviousNodesOnSameLevel(HeaderNode headerNode)
        {
            if (headerNode == null)
            {
                return 0;
            }

            int nodeRangeCount = 0;
            HeaderNode prevHeaderNode = GetPreviousHeaderNode(headerNode);
            while (prevHeaderNode != null && prevHeaderNode.Level >= headerNode.Level)
            {
                if (headerNode.Level == prevHeaderNode.Level)
                {
                    nodeRangeCount += prevHeaderNode.NodeRange;
                }
                prevHeaderNode = GetPreviousHeaderNode(prevHeaderNode);
            }
            return nodeRangeCount;
        }
    }
}
