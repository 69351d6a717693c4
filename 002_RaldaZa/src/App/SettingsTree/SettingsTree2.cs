/*
 * Stores settings under string keys in two structures: a flat Hashtable of ValueEntry records that
 * answers GetValue and GetPriority, and a character tree in which each key is a path of TreeNode
 * objects whose root nodes are kept in a per-character table. TryAddEntry writes both, first
 * walking the existing tree with FindDeepest and then appending new nodes for the unmatched tail
 * through AddChild. A backslash in a key marks the following character as escaped instead of
 * becoming a node of its own.
 */
#pragma warning disable 1591

    namespace App.SettingsTree
    {
        using System;
        using System.Collections;

        internal partial class SettingsTree2
        {
            /// <summary>
            /// Builds a node whose Value is kept only when fullKey is given, which TryAddEntry does
            /// for a key's last character alone, so inner nodes carry no value.
            /// </summary>
            private TreeNode AddChild(TreeNode parent, char key, string fullKey, bool isEscaped, object value)
            {
                TreeNode node = new TreeNode();
                node.Key = key;
                node.IsEscaped = isEscaped;
                node.FirstChild = null;
                node.FullKey = fullKey;
                if (fullKey != null)
                {
                    node.Value = value;
                }
                node.NextSibling = null;

                // A parentless node becomes a root, stored by its character; a later root with the
                // same character replaces the earlier one in the table.
                if (parent == null)
                {
                    PutInTable(this.rootNodes, key, node);
                    return node;
                }

                if (parent.FirstChild == null)
                {
                    parent.FirstChild = node;
                    return node;
                }

                // Children form a singly linked list, so the new node is appended after walking to
                // the current last sibling.
                TreeNode last = (TreeNode)parent.FirstChild;
                for (TreeNode sibling = last; sibling != null; sibling = (TreeNode)sibling.NextSibling)
                {
                    last = sibling;
                }
                last.NextSibling = node;
                return node;
            }

            private bool MatchesEscaped(char nodeKey, char key)
            {
                return false;
            }

            /// <summary>
            /// Reads the flat entry table, not the tree, so a missing key yields null.
            /// </summary>
            public object GetValue(string key)
            {
                ValueEntry entry = (ValueEntry)GetFromTable(this.entries, key);
                if (entry != null)
                {
                    return entry.Value;
                }
                return null;
            }

            public int GetPriority(string key)
            {
                // Until any nonzero priority has been passed to TryAddEntry, every key reports 0
                // without a table lookup.
                if (!this.hasPriorities)
                {
                    return 0;
                }
                ValueEntry entry = (ValueEntry)GetFromTable(this.entries, key);
                if (entry == null)
                {
                    return 0;
                }
                return entry.Priority;
            }

            public TreeNode FindChild(TreeNode parent, char key)
            {
                // With no parent the lookup goes to the root table; otherwise siblings are scanned
                // in insertion order.
                if (parent == null)
                {
                    TreeNode root = (TreeNode)GetFromTable(this.rootNodes, key);
                    if (root != null)
                    {
                        return root;
                    }
                    return null;
                }

                for (TreeNode child = (TreeNode)parent.FirstChild; child != null; child = (TreeNode)child.NextSibling)
                {
                    if (child.IsEscaped && this.MatchesEscaped(child.Key, key))
                    {
                        return parent;
                    }
                    if (child.Key == key)
                    {
                        return child;
                    }
                }
                return null;
            }

            /// <summary>
            /// Follows the key one raw character at a time from the roots, returning the last node
            /// reached and setting matched to how many characters matched; with no match at all it
            /// returns null and matched is 0.
            /// </summary>
            private TreeNode FindDeepest(string key, out int matched, object value)
            {
                matched = 0;
                TreeNode node = null;
                TreeNode last = null;
                while (matched < LengthOf(key))
                {
                    last = node;
                    node = this.FindChild(node, CharAt(key, matched));
                    if (node == null)
                    {
                        return last;
                    }
                    matched = matched + 1;
                }
                // Reached only when every character matched, for example adding "ab" after "abc":
                // the existing 'b' node takes the new key and value.
                node.FullKey = key;
                node.Value = value;
                return node;
            }

            /// <summary>
            /// Goes through TryAddEntry with a null value, so an already present key is left as it
            /// is.
            /// </summary>
            public void Unset(string key)
            {
                this.TryAddEntry(key, 0, null);
            }

            public bool AddValue(string key, object value)
            {
                return this.TryAddEntry(key, 0, value);
            }

            /// <summary>
            /// Returns false for a null or empty key or one already in the entry table; otherwise
            /// records the entry and extends the tree.
            /// </summary>
            public bool TryAddEntry(string key, int priority, object value)
            {
                if (key == null)
                {
                    return false;
                }
                if (StringEquals(key, ""))
                {
                    return false;
                }
                // Set before the duplicate check, so even a rejected call with a nonzero priority
                // turns on priority lookups.
                if (priority != 0)
                {
                    this.hasPriorities = true;
                }
                if (GetFromTable(this.entries, key) != null)
                {
                    return false;
                }

                ValueEntry entry = new ValueEntry();
                entry.Priority = priority;
                entry.Value = value;
                PutInTable(this.entries, key, entry);

                int matched;
                TreeNode node = this.FindDeepest(key, out matched, value);
                bool escaped = false;
                // Only the tail past the matched prefix gets new nodes; after "ab", adding "abc"
                // matches 2 characters and creates just 'c'.
                for (int index = matched; index < LengthOf(key); index++)
                {
                    // A backslash creates no node; it flags the next character, so "a\.b" gives
                    // nodes 'a', escaped '.', 'b'.
                    if (!escaped && CharAt(key, index) == '\\')
                    {
                        // A key ending in a lone backslash throws, after its entry has already
                        // been put in the table.
                        if (index == LengthOf(key) - 1)
                        {
                            throw new Exception(StringLookup.Get(14126));
                        }
                        escaped = true;
                        continue;
                    }

                    // Only the final character's node receives the full key and value.
                    if (index == LengthOf(key) - 1)
                    {
                        node = this.AddChild(node, CharAt(key, index), key, escaped, value);
                    }
                    else
                    {
                        node = this.AddChild(node, CharAt(key, index), null, escaped, value);
                    }
                    escaped = false;
                }
                return true;
            }

            public SettingsTree2()
            {
                EnsureInitialized();
                InitializeInstance(this);
                this.entries = new Hashtable();
                this.rootNodes = new Hashtable();
                this.hasPriorities = false;
            }

            internal static void PutInTable(object table, object key, object value)
            {
                ((Hashtable)table)[key] = value;
            }

            internal static object GetFromTable(object table, object key)
            {
                return ((Hashtable)table)[key];
            }

            internal static char CharAt(object text, int index)
            {
                return ((string)text)[index];
            }

            internal static int LengthOf(object text)
            {
                return ((string)text).Length;
            }

            internal static bool StringEquals(object left, object right)
            {
                return (string)left == (string)right;
            }

            // 构造函数开头对基类构造的调用，无事可做
            static void InitializeInstance(object o)
            {
            }

            internal static void EnsureInitialized()
            {
                RuntimeBootstrap.Initialize();
            }

            /// <summary>
            /// Stays false until a nonzero priority is seen, then never resets.
            /// </summary>
            private bool hasPriorities;

            private object entries;

            private object rootNodes;
        }
    }
    
#pragma warning restore 1591
