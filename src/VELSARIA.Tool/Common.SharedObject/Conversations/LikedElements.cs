using System.Collections.Generic;
using System.Linq;

namespace Common.SharedObject.Conversations
{
    public class LikedElements : Dictionary<string, int>
    {
        public List<string> GetElements(List<int> degrees) => this.Where(a => degrees.Contains(a.Value)).Select(a => a.Key).ToList();
    }
}
