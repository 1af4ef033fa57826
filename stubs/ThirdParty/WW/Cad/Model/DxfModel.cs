// Stand-in for the WW CAD library (WW.Cad.Model): DxfModel, a drawing held as a list of entities.
using System.Collections.Generic;
using WW.Cad.Model.Entities;

namespace WW.Cad.Model
{
    public class DxfModel
    {
        private readonly List<DxfEntity> entities = new List<DxfEntity>();

        /// <summary>The drawing's entities in model space, in drawing order.</summary>
        public List<DxfEntity> Entities
        {
            get { return entities; }
        }
    }
}
