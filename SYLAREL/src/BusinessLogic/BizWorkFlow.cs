/*
 * Steps through the values of the enum type Loop with an integer counter that starts at 1 and
 * wraps back to 1 whenever the next number is not a defined member of the enum. StandBy resets to
 * the first step and GoToNextOperation moves forward, and each raises its optional before and
 * after events around the change. CurrentStep reads or overwrites the enum value without touching
 * the counter. Derived classes supply BeforeMustOperation.
 */
using System;

namespace SYLAREL.BusinessLogic
{
	/// <summary>
	/// 業務ロジックのワークフローを抽象化したクラス
	/// </summary>
	/// <typeparam name="Loop">構造体</typeparam>
	public abstract class BizWorkFlow<Loop> where Loop: struct
	{
		#region delegate

		public delegate void WorkFlowState();

		#endregion

		#region フィールド

		/// <summary>
		/// 最初の処理はインデックス１から始まるのでそれに会わせる
		/// </summary>
		private const int LOOP_START_INDEX = 1;

		/// <summary>
		/// ワークフローの処理位置
		/// </summary>
		private int step_ = LOOP_START_INDEX;

		/// <summary>
		/// ワークフローの現在状態
		/// </summary>
		private Loop loopWorkFlow_;

		#endregion

		#region プロパティ

		/// <summary>
		/// 状態遷移後イベント
		/// </summary>
		public event WorkFlowState AfterChangeWorkFlowState;

		/// <summary>
		/// 状態遷移前イベント
		/// </summary>
		public event WorkFlowState BeforeChangeWorkFlowState;
		
		/// <summary>
		/// 職場になる前のイベントイベント
		/// </summary>
		public event WorkFlowState BeforeStandBy;

		/// <summary>
		/// 職場になった後のイベントイベント
		/// </summary>
		public event WorkFlowState AfterStandBy;

		/// <summary>
		/// OnLoad
		/// </summary>
		public event WorkFlowState OnLoad;

		/// <summary>
		/// 構造体から現在の処理位置を設定する
		/// 実際はアノテーションで操作処理を行うので
		/// 直接設定不要
		/// </summary>
		public Loop CurrentStep
		{
			get
			{
				return this.loopWorkFlow_;
			}
			// Only the enum value changes here; step_ keeps its number, so the next
			// GoToNextOperation advances from the counter, not from the assigned value.
			set
			{
				this.loopWorkFlow_ = value;
			}
		}

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public BizWorkFlow()
		{
			// Enum.Parse accepts a numeric string even when no member has that value, so the first
			// state is the enum's zero value whether or not it is named; Loop must be an enum type
			// or this call throws.
			this.loopWorkFlow_ = ( Loop )Enum.Parse( typeof( Loop ), "0" );
			if ( this.OnLoad != null )
			{
				this.OnLoad();
			}
		}

		#endregion

		#region 待機メソッド

		/// <summary>
		/// 待機所に入る
		/// </summary>
		public void StandBy()
		{
			if ( this.BeforeStandBy != null )
			{
				this.BeforeStandBy();
			}

			// The counter and the enum value are reset together, so the next GoToNextOperation
			// goes from step 1 to step 2.
			this.step_ = LOOP_START_INDEX;
			this.loopWorkFlow_ = ( Loop )Enum.Parse( typeof( Loop ), LOOP_START_INDEX.ToString() );

			if ( this.AfterStandBy != null )
			{
				this.AfterStandBy();
			}
		}

		#endregion

		#region 次ステップへ進むメソッド

		/// <summary>
		/// 次の処理ステップへ進む
		/// </summary>
		public void GoToNextOperation()
		{
			// 予め書いた変更前メソッド
			if ( this.BeforeChangeWorkFlowState != null )
			{
				this.BeforeChangeWorkFlowState();
			}
			
			// Example: with members 1, 2 and 5, step 2 becomes 3, which is undefined, so the state
			// wraps to 1 and 5 is never reached. Enum.IsDefined needs the boxed int to match the
			// enum's underlying type, so that type must be int.
			this.step_++;
			if ( Enum.IsDefined( typeof( Loop ), this.step_ ) )
			{
				this.loopWorkFlow_ = ( Loop )Enum.Parse( typeof( Loop ), this.step_.ToString() );
			}
			else
			{
				this.step_ = LOOP_START_INDEX;
				this.loopWorkFlow_ = ( Loop )Enum.Parse( typeof(Loop), this.step_.ToString() );
			}

			// 予め書いた変更後メソッド
			if ( this.AfterChangeWorkFlowState != null )
			{
				this.AfterChangeWorkFlowState ();
			}
		}

		#endregion

		#region 抽象メソッド

		/// <summary>
		/// 業務処理を実行する前に必ず実行するメソッド
		/// </summary>
		/// <param name="obj"></param>
		public abstract void BeforeMustOperation( Object obj );

		#endregion
	}
}
