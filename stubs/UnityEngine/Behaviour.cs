// Stand-in for Unity's UnityEngine.Behaviour (a component that can be enabled or disabled).
namespace UnityEngine
{
	public class Behaviour : Component
	{
		bool m_Enabled = true;

		public bool enabled
		{
			get { return m_Enabled; }
			set
			{
				if (m_Enabled == value)
					return;
				m_Enabled = value;
				MonoBehaviour mb = this as MonoBehaviour;
				if (mb != null && !m_Destroyed && !m_GameObject.m_IsAsset && PlayerLoop.s_Suspend == 0)
					mb.UpdateState(m_GameObject.activeInHierarchy);
			}
		}	}
}
