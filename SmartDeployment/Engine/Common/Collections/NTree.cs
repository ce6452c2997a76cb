using System.Collections.Generic;
using System.Linq;

namespace EvveVex.SmartDeployment.Engine.Common.Collections
{
    /// <summary>
    /// Node of a named tree. A node's name key is the names below the root joined with '^'; its
    /// key is the whole path, root included.
    /// </summary>
    public class NTree<T>
    {
        public const char Separator = '^';

        private readonly List<NTree<T>> _children = new List<NTree<T>>();

        public NTree(string name, T data)
        {
            Name = name;
            Data = data;
        }

        public T Data { get; set; }

        public string Name { get; set; }

        public NTree<T> Parent { get; private set; }

        public IEnumerable<NTree<T>> Children => _children;

        public NTree<T> Root => Parent == null ? this : Parent.Root;

        /// <summary>
        /// Names from the root down to this node.
        /// </summary>
        public NTreePath Path
        {
            get
            {
                var path = Parent == null ? new NTreePath() : Parent.Path;
                path.Add(Name);
                return path;
            }
        }

        public string NameKey => string.Join(Separator.ToString(), Path.Skip(1));

        /// <summary>
        /// This node and all below it, parents before children.
        /// </summary>
        public IEnumerable<NTree<T>> AllNodes => new[] { this }.Concat(_children.SelectMany(c => c.AllNodes));

        /// <summary>
        /// The node below this one with the given name key; throws when there is none.
        /// </summary>
        public NTree<T> this[string nameKey] => TryFindByNameKey(nameKey) ?? throw new KeyNotFoundException(nameKey);

        public NTree<T> Add(string name, T data)
        {
            var child = new NTree<T>(name, data) { Parent = this };
            _children.Add(child);
            return child;
        }

        /// <summary>
        /// The node below this one with the given name key, or null.
        /// </summary>
        public NTree<T> TryFindByNameKey(string nameKey)
        {
            var node = this;
            foreach (var name in nameKey.Split(Separator))
            {
                node = node?._children.FirstOrDefault(c => c.Name == name);
            }
            return node;
        }

        /// <summary>
        /// The node at or below this one whose whole path equals the key, or null.
        /// </summary>
        public NTree<T> FindByKey(string key)
        {
            return AllNodes.FirstOrDefault(n => n.Path.ToString() == key);
        }
    }

    /// <summary>
    /// Names along a tree path; its text is the names joined with '^'.
    /// </summary>
    public class NTreePath : List<string>
    {
        public new NTreePath GetRange(int index, int count)
        {
            var range = new NTreePath();
            range.AddRange(base.GetRange(index, count));
            return range;
        }

        public override string ToString()
        {
            return string.Join(NTree<object>.Separator.ToString(), this);
        }
    }
}
