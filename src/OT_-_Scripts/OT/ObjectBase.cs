/*
 * Gives identity objects a name and an id, with equality and hash code resting on Id alone. Any
 * two ObjectBase instances with the same Id, subclasses included, are equal whatever their Name,
 * and ToString gives "Name, Id".
 */
namespace AlveTo.Game
{
    public class ObjectBase : IBaseIdentity
    {
        public string Name { get; set; }

        public int Id { get; set; }

        public override string ToString()
        {
            return this.Name + ", " + this.Id.ToString();
        }

        public override bool Equals(object o)
        {
            if (o == null)
            {
                return false;
            }
            if (o is ObjectBase)
            {
                ObjectBase indentity = o as ObjectBase;
                if (indentity.Id == this.Id)
                {
                    return true;
                }
            }
            return false;
        }

        public override int GetHashCode()
        {
            return this.Id.GetHashCode();
        }
    }
}
