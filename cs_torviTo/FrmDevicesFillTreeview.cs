/*
 * Fills a tri-state tree view with selectable measurement series, one top-level node per processed
 * row of a MeasuredValues table. Pla44 and Pla34 walk their tables in row order. Each row is
 * dispatched on column 2 (1, 3 or 4) to a helper that builds a single node, a node with three
 * phase subnodes, or a node with four. Every node's Tag is a SeriesSetting that holds the
 * measurement key, a y-axis label with unit and a display name, all looked up in the
 * ResourceManager by the row name. A harmonic row expands into a parent with 64 per-order nodes,
 * so the loops skip the 63 rows that follow it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
/// <summary>
/// this set contains node and paramters for tree fill
/// </summary>
namespace cs_torviTo
{
    static class FrmDevicesFillTreeView
    {
        /// <summary>
        /// this function asign values correcty to treeview
        /// </summary>
        /// <param name="res"></param>
        /// <param name="treeView"></param>
        public static void Pla44(System.Resources.ResourceManager res, ref TriStateTreeView treeView)
        {
            // cntWhenHarmFind counts the rows skipped since the last HARM row, and HarmFind stays
            // true while that run of skipped rows lasts.
            int cntWhenHarmFind = 0;
            bool HarmFind = false;

            foreach (System.Data.DataRow rr in MeasuredValues.MeasuredValues44Table.Rows)
            {
                // The first HARM row is not skipped: it sets the flag and falls through to the
                // switch, which builds all 64 orders from it. For example, with HARM at row k,
                // rows k+1 to k+63 raise the counter to 1..63 and are skipped, the 63rd also
                // clearing the flag, and row k+64 is processed normally.
                if (((string)rr[1]).Contains("HARM") && HarmFind == false)
                {
                    cntWhenHarmFind = 0;
                    HarmFind = true;
                }
                else if (HarmFind == true)
                {
                    // While the flag is set, every row is skipped whatever its name, including
                    // rows that contain HARM.
                    cntWhenHarmFind++;
                    if (cntWhenHarmFind == 63)
                    {
                        HarmFind = false;
                    }
                    // The row that clears the flag is still skipped, because continue runs after
                    // the reset.
                    continue;
                }

                // Column 2 holds how many values the quantity has, and any value other than 1, 3
                // or 4 adds no node.
                switch ((int)rr[2])
                {
                    case 1:
                        AddSingleValueNode((string)rr[1], res, ref treeView);
                        break;
                    case 3:
                        AddThreePhaseNodes((string)rr[1], res, ref treeView);
                        break;
                    case 4:
                        AddFourPhaseNodes((string)rr[1], res, ref treeView);
                        break;
                }
            }
        }
        /// <summary>
        /// this function asign values correcty to treeview
        /// </summary>
        /// <param name="res"></param>
        /// <param name="treeView"></param>
        public static void Pla34(System.Resources.ResourceManager res, ref TriStateTreeView treeView)
        {
            int cntWhenHarmFind = 0;
            bool HarmFind = false;

            // Same skip-and-dispatch logic as Pla44 but over MeasuredValues34Table, so a change to
            // one loop should be made to both.
            foreach (System.Data.DataRow rr in MeasuredValues.MeasuredValues34Table.Rows)
            {
                if (((string)rr[1]).Contains("HARM") && HarmFind == false)
                {
                    cntWhenHarmFind = 0;
                    HarmFind = true;
                }
                else if (HarmFind == true)
                {
                    cntWhenHarmFind++;
                    if (cntWhenHarmFind == 63)
                    {
                        HarmFind = false;
                    }
                    continue;
                }

                switch ((int)rr[2])
                {
                    case 1:
                        AddSingleValueNode((string)rr[1], res, ref treeView);
                        break;
                    case 3:
                        AddThreePhaseNodes((string)rr[1], res, ref treeView);
                        break;
                    case 4:
                        AddFourPhaseNodes((string)rr[1], res, ref treeView);
                        break;
                }
            }
        }
        /// <summary>
        /// general 1 varaible to tree
        /// </summary>
        /// <param name="s"></param>
        /// <param name="res"></param>
        /// <param name="treeView"></param>
        private static void AddSingleValueNode(string s, System.Resources.ResourceManager res, ref TriStateTreeView treeView)
        {
            // The row name is the resource key, and its localized string is both the node text and
            // the series name, while the y-axis label comes from
            // ExtensionMethods.GetVariableWithUnit for the same key.
            TreeNode n1 = new TreeNode(res.GetString(s))
            {
                Tag = new SeriesSetting(NODE_TYPE.Root, s, ExtensionMethods.GetVariableWithUnit(res, s, true), ChartTypes.LineGraph, res.GetString(s))
            };

            // Nodes are appended at top level, so the tree keeps the table's row order.
            treeView.Nodes.Add(n1);
        }
        /// <summary>
        /// general 3 harmonic varaible to tree
        /// </summary>
        /// <param name="s"></param>
        /// <param name="res"></param>
        /// <param name="treeView"></param>
        private static void AddThreePhaseNodes(string s, System.Resources.ResourceManager res, ref TriStateTreeView treeView)
        {
            string origS = s;//sirvei klases atpakalai parversanai, ja ķeras pie harmoniskajiem
            string[] lnodes = new string[3];
            if (s.Contains("HARM"))//subnodes = 64
            {
                // Removes the two characters just before the last three, for example "ABC01_LL"
                // (length 8) gives "ABC" + "_LL" = "ABC_LL", so that one resource string serves
                // every order while origS keeps the full key for building per-order keys.
                string sto = s.Substring(0, s.Length - 5);
                string sto2 = s.Substring(s.Length - 3, 3);
                s = sto + sto2;
                TreeNode[] L = new TreeNode[64];

                // a runs from 1 to 64 and fills L[a - 1], so every slot of L is set before the
                // parent is built.
                for (int a = 1; a < 65; a++)
                {

                    // A name ending in _LL gets line-to-line labels (L1-L2, L2-L3, L3-L1), and any
                    // other name gets plain phase labels.
                    if (s.EndsWith("_LL"))
                    {
                        // The resource string is used as a composite format string, with the
                        // suffix appended before formatting, so a {0} placeholder in it receives
                        // the order a.
                        lnodes[0] = string.Format(res.GetString(s) + " L1-L2", a);
                        lnodes[1] = string.Format(res.GetString(s) + " L2-L3", a);
                        lnodes[2] = string.Format(res.GetString(s) + " L3-L1", a);
                    }
                    else
                    {
                        lnodes[0] = string.Format(res.GetString(s) + " L1", a);
                        lnodes[1] = string.Format(res.GetString(s) + " L2", a);
                        lnodes[2] = string.Format(res.GetString(s) + " L3", a);
                    }

                    // The per-order key is origS with "01" replaced by a as two digits, for
                    // example a = 7 gives "07". The order node and its three phase leaves share
                    // this key and y-axis label and differ only in display name.
                    TreeNode n = new TreeNode(string.Format(res.GetString(s), a), GetFnodes(lnodes, (origS.Replace("01", a.ToString("D2"))), string.Format(res.GetString(s) + " [" + s.GetUnitForVariable(res, true) + "]", a)))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, origS.Replace("01", a.ToString("D2")), string.Format(res.GetString(s) + " [" + s.GetUnitForVariable(res, true) + "]", a), ChartTypes.LineGraph, string.Format(res.GetString(s), a))
                    };
                    L[a - 1] = n;
                }
                // The parent's text comes from the shortened key with _W appended, and its
                // children are the 64 order nodes.
                TreeNode n1 = new TreeNode(res.GetString(s + "_W"), L)
                {
                    Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, origS, ExtensionMethods.GetVariableWithUnit(res, s + "_W", true), ChartTypes.LineGraph, res.GetString(s + "_W"))
                };
                treeView.Nodes.Add(n1);

            }
            else
            {
                // In the non-harmonic case s is never shortened, so s and origS are the same
                // string here.
                if (s.EndsWith("_LL"))
                {
                    lnodes[0] = res.GetString(s) + " L1-L2";
                    lnodes[1] = res.GetString(s) + " L2-L3";
                    lnodes[2] = res.GetString(s) + " L3-L1";
                }
                else
                {
                    lnodes[0] = res.GetString(s) + " L1";
                    lnodes[1] = res.GetString(s) + " L2";
                    lnodes[2] = res.GetString(s) + " L3";
                }
                // One node with three leaf children, all tagged with the unchanged key.
                TreeNode n = new TreeNode(res.GetString(s), GetFnodes(lnodes, origS, ExtensionMethods.GetVariableWithUnit(res, s, true)))
                {
                    Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, origS, ExtensionMethods.GetVariableWithUnit(res, s, true), ChartTypes.LineGraph, res.GetString(s))
                };
                treeView.Nodes.Add(n);
            }
        }
        /// <summary>
        /// general 4 harmonic varaible to tree
        /// </summary>
        /// <param name="s"></param>
        /// <param name="res"></param>
        /// <param name="treeView"></param>
        private static void AddFourPhaseNodes(string s, System.Resources.ResourceManager res, ref TriStateTreeView treeView)
        {
            string origS = s;//sirvei klases atpakalai parversanai, ja ķeras pie harmoniskajiem
            string[] lnodes = new string[4];

            // Harmonic rows are shortened and expanded into 64 orders exactly as in
            // AddThreePhaseNodes.
            if (s.Contains("HARM"))//subnodes = 64
            {
                string sto = s.Substring(0, s.Length - 5);
                string sto2 = s.Substring(s.Length - 3, 3);
                s = sto + sto2;
                TreeNode[] L = new TreeNode[64];
                for (int i = 1; i < 65; i++)
                {
                    // Four phases always get plain labels L1 to L4; unlike the three-phase helper,
                    // there is no line-to-line variant.
                    for (int j = 1; j < 5; j++)
                    {
                        lnodes[j - 1] = string.Format(res.GetString(s) + " L" + j, i);
                    }

                    // Each order's key is built the same way as in the three-phase case, by
                    // replacing "01" in origS with i as two digits.
                    TreeNode n = new TreeNode(string.Format(res.GetString(s), i), GetFnodes(lnodes, (origS.Replace("01", i.ToString("D2"))), string.Format(res.GetString(s), i) + " [" + s.GetUnitForVariable(res, true) + "]"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, origS.Replace("01", i.ToString("D2")), string.Format(res.GetString(s) + " [" + s.GetUnitForVariable(res, true) + "]", i), ChartTypes.LineGraph, string.Format(res.GetString(s), i))
                    };
                    L[i - 1] = n;
                }
                // The parent node gathers the 64 order nodes under the text of the key with _W
                // appended.
                TreeNode n1 = new TreeNode(res.GetString(s + "_W"), L)
                {
                    Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, s, ExtensionMethods.GetVariableWithUnit(res, s + "_W", true), ChartTypes.LineGraph, res.GetString(s + "_W"))
                };
                treeView.Nodes.Add(n1);

            }
            else
            {
                // Builds the labels L1 to L4 from one resource lookup per phase.
                for (int i = 1; i < 5; i++)
                {
                    lnodes[i - 1] = res.GetString(s) + " L" + i;
                }
                TreeNode n = new TreeNode(res.GetString(s), GetFnodes(lnodes, origS, ExtensionMethods.GetVariableWithUnit(res, s, true)))
                {
                    Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, origS, ExtensionMethods.GetVariableWithUnit(res, s, true), ChartTypes.LineGraph, res.GetString(s))
                };
                treeView.Nodes.Add(n);
            }
        }
        /// <summary>
        /// built tree nodes
        /// </summary>
        /// <param name="l"></param>
        /// <param name="origL"></param>
        /// <param name="yAxisName"></param>
        /// <returns></returns>
        private static TreeNode[] GetFnodes(string[] l, string origL, string yAxisName)
        {
            // Makes one leaf per label, in label order. Each leaf is tagged as a Subnode that
            // shares the caller's key and y-axis label and uses its own label as the series name.
            // An empty label array gives an empty result.
            List<TreeNode> _F = new List<TreeNode>();

            for (int i = 0; i < l.GetLength(0); i++)
            {
                TreeNode nn = new TreeNode(l[i])
                {
                    Tag = new SeriesSetting(NODE_TYPE.Subnode, origL, yAxisName, ChartTypes.LineGraph, l[i])
                };
                _F.Add(nn);
            }
            return _F.ToArray();
        }


    }
}
