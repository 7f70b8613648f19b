/*
 * Holds a list of entities and raises Added or Removed after each change made through Add or
 * Remove. Changes made directly to the exposed list raise no event.
 */
using System;
using System.Collections.Generic;

namespace ZendaRex.Helper.Patterns
{
    public class MvpListChangeBroker<T>
    {
        private readonly List<T> _entities = new List<T>();

        public List<T> UploadFoldersEntities
        {
            get { return _entities; }
        }

        public event EventHandler Added;

        public void Add(T entity)
        {
            _entities.Add(entity);
            if (Added != null)
            {
                Added(this, new EventArgs());
            }
        }

        public event EventHandler Removed;

        public void Remove(T entity)
        {
            _entities.Remove(entity);
            // Removed fires even when the entity was not in the list, because the result of
            // List.Remove is ignored.
            if (Removed != null)
            {
                Removed(this, new EventArgs());
            }
        }
    }
}
