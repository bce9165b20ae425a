/*
 * Declares the contract for two kinds of work. One is guiding a surveyor to a target point from
 * live position fixes. The other is locating a measured point against road geometry: a station
 * along a line, arc, transition or whole horizontal alignment, plus a signed offset. It also
 * covers storing the preferred stakeout guide mode. Stakeout runs asynchronously and reports
 * progress after each fix, while the geometry queries are synchronous. Several of the geometry
 * queries return NaN for null input instead of throwing.
 */
using System.Threading.Tasks;
using System.Threading;
using System;
using Services.Pcl.Poco;
using Services.Pcl.Roads;
using Services.Pcl.Utils;

namespace Services.Pcl.Interface
{
	/// <summary>
	/// The implementation is one shared instance with a single position subscription, so every
	/// pending stakeout is advanced by the same stream of fixes.
	/// </summary>
	public interface IStakeoutService
	{
		/// <summary>
		/// The first three slots of destination are read as east, north and elevation, each shifted
		/// by the matching offset component. The task completes with the last computed position
		/// once ct is cancelled, and progress receives the calculator state after each fix.
		/// </summary>
		Task<double[]> StakeoutAsync(double[] destination, SinglePointOffset singlePointOffset, double hTolerance, CancellationToken ct, IProgress<IStakeoutProgressInfo> progress);

		/**********************************************************************************/
		/*		获取当前位置点到线的最近站号												  */
		/**********************************************************************************/
		double CalcNearestStation(LinePoco line, PointPoco point);
		
		/**********************************************************************************/
		/*		获取当前测量点到线的最短距离												  */
		/**********************************************************************************/
		double GetShortestDistanceToLine(LinePoco line, PointPoco point);
		
		/**********************************************************************************/
		/*		获取当前测量点到线段的最短距离												  */
		/**********************************************************************************/
		double GetShortestDistanceToLineSegment(LinePoco line, PointPoco point, out PointPoco closestPoint);
		
		/**********************************************************************************/
		/*		获取当前检查点在直线上的里程												  */
		/**********************************************************************************/
		double GetLineRealtimeStation(LinePoco line, PointPoco point);

		/// <summary>
		/// Returns the station of the point projected onto a straight line; the implementation
		/// simply calls GetLineRealtimeStation.
		/// </summary>
		double GetRealtimeStation(LinePoco line, PointPoco point);
		
		/**********************************************************************************/
		/*		获取直线上做点的垂线能与直线相交的垂足										  */
		/**********************************************************************************/
		PointPoco CalculatePointOnLineByPerpendicularFromPoint(LinePoco line, PointPoco point);
		
		/**********************************************************************************/
		/*		获取当前检查点在圆弧上的距离												  */
		/**********************************************************************************/
		double GetShortestDistanceToArc(ArcPoco arc, PointPoco point);
		
		/**********************************************************************************/
		/*		获取当前检查点在圆弧上的里程												  */
		/**********************************************************************************/
		double GetArcRealtimeStation(ArcPoco arc, PointPoco point);
		/**********************************************************************************/
		/*		获取当前检查点在缓和曲线上的里程和偏移量									  */
		/**********************************************************************************/
		void GetTransitionRealtimeStationAndOffset(TransitionPoco transitionPoco, PointPoco point, out double station, out double offset, 
		                                           out Brimeto.Ems.Base.Coordinate crossPoint, out double distance);
		/**********************************************************************************/
		/*		获取当前检查点在线路上的站号和偏移量										  */
		/**********************************************************************************/
		void GetAlignmentRealtimeStationAndOffset(AlignmentHorizontal alignmentPoco, PointPoco point, 
		                                          Func<AlignmentHorizontal, double, double[]> calcAlignmentStationCentralPillar, out double station, out double offset);
		/**********************************************************************************/
		/*	  获取放样模式															  	  */
		/**********************************************************************************/
		StakeoutGuideType GetGuideType();
		/**********************************************************************************/
		/*	  设置放样模式															  	  */
		/**********************************************************************************/
		bool SetGuideType(StakeoutGuideType guideType);
	}
}
