using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace XFrame2d
{
    /// <summary>
    /// The plane-frame model (N, mm): nodes, beams, profiles, moment connections, load cases and
    /// combinations. A model file is this class written as JSON.
    /// </summary>
    public class IStructure
    {
        public List<INode> INodes = new List<INode>();
        public List<IBeam> IBeam = new List<IBeam>();
        public List<IProfile> IProfile = new List<IProfile>();
        public List<IMoment> IMoment = new List<IMoment>();
        public List<ICase> ICase = new List<ICase>();
        public List<ICombination> ICombination = new List<ICombination>();
        public IOuputSelection iouputselection = new IOuputSelection();
        /// <summary>Selected result set, 0-based over the load cases and then the combinations.</summary>
        public int result_combination;
        public int result_combination_run;
        public int current_case;

        public bool IsSteel { get { return IBeam.Exists(b => b.IsSteel); } }
        public bool IsTimber { get { return IBeam.Exists(b => b.IsTimber); } }

        /// <summary>
        /// Reads a model file (BeamMath.Analyse prepares it); throws when it is missing or is not a model.
        /// Records are read by their field names, not by the keys of their ISerializable form.
        /// </summary>
        public static IStructure Load(string path)
        {
            IStructure model = JsonConvert.DeserializeObject<IStructure>(File.ReadAllText(path),
                new JsonSerializerSettings { ContractResolver = new DefaultContractResolver { IgnoreSerializableInterface = true } });
            if (model == null)
                throw new InvalidDataException(path);
            return model;
        }

        INode FindNode(int nr)
        {
            INode node = INodes.Find(n => n.m_nr == nr);
            if (node == null)
                throw new KeyNotFoundException("Node " + nr);
            return node;
        }

        /// <summary>
        /// Links each beam to its profile, numbers the sub-beams as solver elements (ntrigA) and
        /// sets their positions along their beam.
        /// </summary>
        public void Prepare()
        {
            int element = 0;
            foreach (IBeam beam in IBeam)
            {
                beam.m_profile = IProfile.Find(p => p.m_nr == beam.m_prof);
                if (beam.m_profile != null && beam.m_profname == null)
                    beam.m_profname = beam.m_profile.m_name;
                double section = 0;
                foreach (ISubBeam sub in beam.m_subbeam)
                {
                    INode a = FindNode(sub.m_nrA), e = FindNode(sub.m_nrE);
                    sub.ntrigA = element++;
                    sub.m_sectionA = section;
                    section += System.Math.Sqrt((e.m_x - a.m_x) * (e.m_x - a.m_x) + (e.m_z - a.m_z) * (e.m_z - a.m_z));
                    sub.m_sectionE = section;
                }
            }
        }
    }
}
