/*
 * Abstract view base over ComponentBasic that leaves GameAwake, GameStart, GameUpdate and
 * GameOnDestroy for subclasses to implement. Every other lifecycle hook, along with Show, Hide and
 * InitData, gets an empty default, and SetChild and DropAllChildren return null.
 */
using UnityEngine;

namespace melbeVo
{
	public abstract class ViewBasic : ComponentBasic, IComponentBasic
	{
		/// <summary>
		/// Redeclaring these hooks as abstract overrides forces each concrete view to implement
		/// them.
		/// </summary>
		protected abstract override void GameAwake();
		protected override void GameFixedUpdate()
		{
		}

		protected override void GameLateUpdate()
		{
		}

		protected override void GameOnApplicationFocusOn()
		{
		}

		protected override void GameOnApplicationFocusOff()
		{
		}

		protected override void GameOnApplicationPauseOn()
		{
		}

		protected override void GameOnApplicationPauseOff()
		{
		}

		protected override void GameOnApplicationQuit()
		{
		}

		protected abstract override void GameOnDestroy();
		protected override void GameOnDisable()
		{
		}

		protected override void GameOnEnable()
		{
		}

		protected abstract override void GameStart();
		protected abstract override void GameUpdate();

		GameObject IComponentBasic.gameObject { get { return this.gameObject; } }
		Transform IComponentBasic.transform { get { return this.transform; } }

		public override IComponentBasic SetChild(IComponentBasic view)
		{
			return null;
		}

		public override IComponentBasic DropAllChildren(IComponentBasic view)
		{
			return null;
		}

		public override void Show()
		{
		}

		public override void Hide()
		{
		}

		public override void Destroy()
		{
			// Destroys the whole GameObject through Unity at the end of the frame; if it is
			// active, OnDisable (Hide and SyncHide) runs before OnDestroy calls GameOnDestroy.
			GameObject.Destroy(this.gameObject);
		}

		/// <summary>
		/// A no-op hook that views override to receive their data.
		/// </summary>
		public virtual void InitData(IData data)
		{
		}
	}
}
