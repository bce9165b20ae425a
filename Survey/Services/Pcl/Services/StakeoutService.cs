/*
 * Runs point stakeouts driven by GNSS fixes, and computes the station and offset of a measured
 * point against lines, circular arcs, clothoid transitions and whole alignments. StakeoutAsync
 * wraps a calculator and a TaskCompletionSource, then adds them to a list guarded by sync_obj.
 * Each PositionChanged event steps every listed stakeout, and cancelling the caller's token
 * removes the entry and completes its task. The alignment query runs the per-type helpers on each
 * element, clamps stations to the element's range and keeps the nearest element. The guide mode is
 * stored as serialized text in the configuration manager.
 */
using System.Threading.Tasks;
using System;
using System.Threading;
using System.Collections.Generic;
using Brimeto.Ems.Lsi;
using Brimeto.Ems.Calculation;
using Brimeto.Ems.Definition;
using Point2D = Brimeto.Ems.Calculation.Point2D;
using Brimeto.Ems.Geometries;
using Brimeto.Ems.Base.Interfaces;
using Brimeto.Ems.Cogo;
using Brimeto.Ems.Units;
using Brimeto.Ems.Base;
using System.Composition;
using Services.Pcl.Interface;
using Brimeto.Ems.Cross.Types;
using Brimeto.Ems.Cross;
using Brimeto;
using Brimeto.Ems.Cross.Mathematic;
using Services.Pcl.Utils;
using Services.Pcl.Roads;
using Services.Pcl.Poco;

namespace Services.Pcl.Services
{
	[Export(typeof(IStakeoutService))]
	[Shared]
	public class StakeoutService : ServiceBase, IStakeoutService
	{
		private readonly IPositionManager positionManager;
		private IConfigureManager configManager;
		/// <summary>
		/// Holds the pending stakeouts. Every read and change happens under sync_obj, because fixes
		/// arrive through the event while callers add and finish stakeouts.
		/// </summary>
		private List<StakeouterEx> stakeouters;

		[ImportingConstructor]
		public StakeoutService(IPositionManager positionManager, IConfigureManager configManager)
		{
			this.positionManager = positionManager;
			this.configManager = configManager;
			stakeouters = new List<StakeouterEx>();

			// The handler locks sync_obj. That field is set by an initializer, which runs before
			// this constructor body, so it already exists when the first fix arrives.
			positionManager.PositionChanged += positionManager_PositionChanged;
		}

		#region overrides
		protected override void ReleaseManagedResources()
		{
			try
			{
				if (positionManager != null)
				{
					positionManager.PositionChanged -= positionManager_PositionChanged;
				}
			}
			catch (Exception ex)
			{
				this.Logger().Error(ex.ToString());
			}
		}
		#endregion

		#region events
		private void positionManager_PositionChanged(object sender, EventArgs<IGnssPositionReading> e)
		{
			lock (sync_obj)
			{
				// Shares its lock with AddNewStakeout and RemoveStakeout. It walks from the end so
				// that an entry removed on this thread during the pass (the lock is reentrant)
				// does not make the loop skip or overrun an element.
				for (int i = stakeouters.Count - 1; i > -1; --i)
				{
					stakeouters[i].Step(e.Value.East, e.Value.North, e.Value.Elevation);
				}
			}
		}
		#endregion

		#region public
		public Task<double[]> StakeoutAsync(double[] destination, SinglePointOffset singlePointOffset, double hTolerance, CancellationToken ct, IProgress<IStakeoutProgressInfo> progress)
		{
			double[] dest = destination;
			TaskCompletionSource<double[]> tcs = new TaskCompletionSource<double[]>();

			// Example of the target shift: east 1000 with eastOffset 2.5 gives a target east of
			// 1002.5. hTolerance is passed on unchanged.
			StakeouterEx stakeout = new StakeouterEx
			{
				Outer = new StakeoutCalculator(dest[0] + singlePointOffset.eastOffset, dest[1] + singlePointOffset.northOffset, dest[2] + singlePointOffset.elevationOffset, hTolerance),
				Progresser = progress,
				Tcs = tcs
			};

			// The entry must be added before Register. If ct is already cancelled, Register runs
			// Finish at once, and Finish must find the entry to remove it.
			AddNewStakeout(stakeout);

			// Only Finish completes the task, setting CurrPosition as its result. Cancellation
			// therefore yields a normal result rather than a cancelled task, and with a token that
			// is never cancelled the task stays pending.
			ct.Register(x => Finish((StakeouterEx)x), stakeout);

			return tcs.Task;
		}

		/// <summary>
		/// Finds the sampled point nearest in plan and converts its index into a station, assuming
		/// the points are Interval apart starting at StartStation. For example, index 3 with
		/// StartStation 100 and Interval 20 gives 160. Ties keep the first index, and an empty list
		/// returns StartStation.
		/// </summary>
		public double CalcNearestStation(LinePoco line, PointPoco point)
		{
			double minDistance = double.MaxValue;
			int minIndex = 0;
			for (int i = 0; i < line.Points.Count; ++i)
			{
				double distance = Math.Sqrt(Math.Pow(line.Points[i].East - point.East, 2) + Math.Pow(line.Points[i].North - point.North, 2));
				if (distance < minDistance)
				{
					minDistance = distance;
					minIndex = i;
				}
			}
			return line.StartStation + minIndex * line.Interval;
		}
		
		/// <summary>
		/// Returns a signed distance to the infinite line through the two end positions. With start
		/// (E0,N0), end (E0,N10) and point (E3,N5), the cross product is 30 and the length 10,
		/// giving 3. So points right of the travel direction come out positive and points left of
		/// it negative. Coincident ends give 0/0, which is NaN.
		/// </summary>
		public double GetShortestDistanceToLine(LinePoco line, PointPoco point)
		{
			if (line == null || point == null)
				return double.NaN;

			var startPoint = line.StartPosition;
			var endPoint = line.EndPosition;

			// 检查点与直线矢量叉积
			var crossProduct = (endPoint.East - point.East) * (startPoint.North - endPoint.North) -
				(startPoint.East - endPoint.East) * (endPoint.North - point.North);

			double shortestDistance = crossProduct / Math.Sqrt(Math.Pow(startPoint.East - endPoint.East, 2) + Math.Pow(startPoint.North - endPoint.North, 2));

			return shortestDistance;
		}

		// 最短距离的最短距离垂点
		public double GetShortestDistanceToLineSegment(LinePoco line, PointPoco point, out PointPoco closestPoint)
		{
			// Clamps the projection to the segment, so the distance is measured to the segment
			// itself rather than to the infinite line. Point2D holds north in X and east in Y, and
			// closestPoint is written back with that same mapping.
			closestPoint = new PointPoco();
			Point2D p = new Point2D(point.North, point.East);
			Point2D v = new Point2D(line.StartPosition.North, line.StartPosition.East);
			Point2D w = new Point2D(line.EndPosition.North, line.EndPosition.East);
			// v == w case
			var l2x = w.X - v.X;
			var l2y = w.Y - v.Y;
			if (l2x == 0f && l2y == 0f)
			{
				closestPoint.North = v.X;
				closestPoint.East = v.Y;

				l2x = p.X - v.X;
				l2y = p.Y - v.Y;
				return Math.Sqrt(l2x * l2x + l2y * l2y);
			}
			// Projection parameter example: with start (0,0), end (10,0) and point (5,3), times is
			// 0.5, the foot is (5,0) and the distance is 3. For the point (-4,3), times is -0.4,
			// so the start is used and the distance is 5.
			var times = ((p.X - v.X) * l2x + (p.Y - v.Y) * l2y) / (l2x * l2x + l2y * l2y);

			// p.projectOnTo(v,w).parameter < 0
			if (times < 0f)
			{
				closestPoint.North = v.X;
				closestPoint.East = v.Y;

				l2x = p.X - v.X;
				l2y = p.Y - v.Y;
			}
			else if (times > 1)
			{
				closestPoint.North = w.X;
				closestPoint.East = w.Y;

				l2x = p.X - w.X;
				l2y = p.Y - w.Y;
			}
			else
			{
				closestPoint.North = v.X + times * l2x;
				closestPoint.East = v.Y + times * l2y;
				l2x = p.X - closestPoint.North;
				l2y = p.Y - closestPoint.East;
			}

			return Math.Sqrt(l2x * l2x + l2y * l2y);
		}
		
		/// <summary>
		/// Measures the distance from the start position to the perpendicular foot, then adds it to
		/// StartStation or subtracts it, depending on whether the foot lies ahead of the start or
		/// behind it.
		/// </summary>
		public double GetLineRealtimeStation(LinePoco line, PointPoco point)
		{
			if (line == null || point == null)
				return double.NaN;

			// 获取检查点垂直直线的垂直线
			PointPoco pointOther = CalculatePointOnLineByPerpendicularFromPoint(line, point);

			// 计算里程与测量点线段的距离差值
			IHasXYZ endPoint = CogoManager.CreateXYZ(line.StartPosition.East, line.StartPosition.North, line.StartPosition.Elevation);
			IHasXYZ pointXYZ = CogoManager.CreateXYZ(pointOther.East, pointOther.North, pointOther.Elevation);

			Meter distance, dx;
			Degree azimuth;
			Meter dz;
			double extra;
			CogoManager.CalcDistanceAndAzimuth(endPoint, pointXYZ, out distance, out dx, out azimuth, out dz, out extra);
			// The expression wraps the azimuth difference into [-180, 180). A foot ahead of the
			// start has the line's own azimuth (45 against 45 gives 0), while one behind has the
			// reverse (225 against 45 gives -180). A foot exactly on the start has distance 0, so
			// either branch returns StartStation.
			if (Math.Abs(MathTool.ModPositive(line.Azimuth.Value - azimuth.Value + 180, 360) - 180) < 10)
			{
				return line.StartStation + distance.Value;
			}
			else
			{
				return line.StartStation - distance.Value;
			}
		}

		public double GetRealtimeStation(LinePoco line, PointPoco point) => GetLineRealtimeStation(line, point);

		/// <summary>
		/// Returns the perpendicular foot with only North and East set. With start (E0,N0), end
		/// (E0,N10) and point (E3,N5), temp is 30/100 = 0.3, north stays 5 and east becomes 3 -
		/// 0.3*10 = 0.
		/// </summary>
		public PointPoco CalculatePointOnLineByPerpendicularFromPoint(LinePoco line, PointPoco point)
		{
			var startPoint = line.StartPosition;
			var endPoint = line.EndPosition;

			var temp = ((endPoint.North - startPoint.North) * (point.East - startPoint.East) - (endPoint.East - startPoint.East) * (point.North - startPoint.North)) /
				(Math.Pow(endPoint.North - startPoint.North, 2) + Math.Pow(endPoint.East - startPoint.East, 2));
			return new PointPoco()
			{
				North = point.North + temp * (endPoint.East - startPoint.East),
				East = point.East - temp * (endPoint.North - startPoint.North)
			};
		}

		public double GetShortestDistanceToArc(ArcPoco arc, PointPoco point)
		{
			if (arc == null || point == null)
				return double.NaN;
			// The result is positive outside the circle and negative inside it. The arc's start
			// and end angles play no part.
			return Math.Sqrt(Math.Pow(point.North - arc.Center.North, 2) + Math.Pow(point.East - arc.Center.East, 2)) - arc.Radius;
		}

		public double GetArcRealtimeStation(ArcPoco arc, PointPoco point)
		{
			if (arc == null || point == null)
				return double.NaN;
			Meter distance, dx;
			Degree azimuth;
			Meter dz;
			double extra;
			CogoManager.CalcDistanceAndAzimuth(CogoManager.CreateXYZ(arc.Center.East, arc.Center.North, arc.Center.Elevation),
				CogoManager.CreateXYZ(point.East, point.North, point.Elevation), out distance, out dx, out azimuth, out dz, out extra);

			// 将笛卡尔角转换为地理方位角
			var startAngle = CogoManager.TransformCartesianAngleAndGeographicAngle(arc.StartAngle);
			var endAngle = CogoManager.TransformCartesianAngleAndGeographicAngle(arc.EndAngle);
			var angularDistance = double.NaN;
			// Right-hand arcs count the angle from endAngle and left-hand arcs count back from
			// startAngle. Both are wrapped into [0, 360), so the station is never below
			// StartStation.
			if (arc.Direction == LineDirection.Right)
			{
				angularDistance = MathTool.ModPositive(azimuth.Value - endAngle, 360);
			}
			else
			{
				angularDistance = MathTool.ModPositive(startAngle - azimuth.Value, 360);
			}
			// Example: 30 degrees on radius 100 adds 0.5236 * 100 = 52.36 to StartStation.
			return arc.StartStation + Degree.ToRadian(angularDistance) * arc.Radius;
		}

		public void GetTransitionRealtimeStationAndOffset(TransitionPoco transitionPoco, PointPoco point, out double station, out double offset,
			out Coordinate crossPoint, out double distance)
		{
			if (transitionPoco == null || point == null)
			{
				station = double.NaN;
				offset = double.NaN;
				crossPoint = null;
				distance = double.NaN;
				return;
			}

			// A null conversion result is handled like null input.
			var transition = ServiceMethod.TransitionPocoToTransition(transitionPoco, true, null);
			if (transition == null)
			{
				station = double.NaN;
				offset = double.NaN;
				crossPoint = null;
				distance = double.NaN;
				return;
			}

			IHasXYZ pointXYZ = CogoManager.CreateXYZ(point.East, point.North, point.Elevation);
			// The search brackets the whole transition. The low end starts at the stored start
			// point and the high end at StartStation + Length, and each end keeps its plan
			// distance to the point.
			double lowLevelStation = transitionPoco.StartStation;
			var lowLevelPoint = new Coordinate(transitionPoco.StartPoint.North, transitionPoco.StartPoint.East, CoordinateType.SpxAsIs, double.NaN, double.NaN);
			var lowLevelDistance = CogoManager.CalcHorizontalDistanceByTwoPoints(pointXYZ, CogoManager.CreateXYZ(lowLevelPoint.Y, lowLevelPoint.X, 0));
			double heightLevelStation = transitionPoco.StartStation + transitionPoco.Length;
			var heightLevelPoint = CogoManager.CalcTransitionCoordinateByLength(transition, heightLevelStation - transitionPoco.StartStation);
			double heightLevelDistance = CogoManager.CalcHorizontalDistanceByTwoPoints(pointXYZ, CogoManager.CreateXYZ(heightLevelPoint.Y, heightLevelPoint.X, 0));

			// Runs a bisection of at most 30 passes, stopping once the bracket is narrower than
			// 0.001. A 100 m transition stops when i reaches 17 (100/2^17 = 0.00076). One longer
			// than about 536,871 m never narrows enough and ends with NaN outputs.
			for (int i = 0; i < 30; i++)
			{
				if (Math.Abs(heightLevelStation - lowLevelStation) < 0.001)
				{
					station = lowLevelStation;
					offset = lowLevelDistance;
					var res = GetShortestDistanceToLine(new LinePoco()
					{
						StartPosition = new PointPoco { North = (lowLevelPoint.X), East = (lowLevelPoint.Y) },
						EndPosition = new PointPoco { North = heightLevelPoint.X, East = heightLevelPoint.Y }
					}, point);
					// The offset sign depends on which side of the tiny chord between the bracket
					// ends the point lies. Following GetShortestDistanceToLine, right is positive.
					if (res < 0)
					{
						offset = -offset;
					}
					crossPoint = lowLevelPoint;
					distance = lowLevelDistance;
					return;
				}

				// Keeps the half whose end is nearer the point. When the low end is farther, it
				// moves up to the midpoint; otherwise the high end moves down to it.
				if (ServiceMethod.IsDistanceLargerThan(lowLevelDistance, heightLevelDistance))
				{
					lowLevelStation += (heightLevelStation - lowLevelStation) / 2;
					lowLevelPoint = CogoManager.CalcTransitionCoordinateByLength(transition, lowLevelStation - transitionPoco.StartStation);
					lowLevelDistance = CogoManager.CalcHorizontalDistanceByTwoPoints(pointXYZ, CogoManager.CreateXYZ(lowLevelPoint.Y, lowLevelPoint.X, 0));
				}
				else
				{
					heightLevelStation = lowLevelStation + (heightLevelStation - lowLevelStation) / 2;
					heightLevelPoint = CogoManager.CalcTransitionCoordinateByLength(transition, heightLevelStation - transitionPoco.StartStation);
					heightLevelDistance = CogoManager.CalcHorizontalDistanceByTwoPoints(pointXYZ, CogoManager.CreateXYZ(heightLevelPoint.Y, heightLevelPoint.X, 0));
				}
			}
			station = double.NaN;
			offset = double.NaN;
			crossPoint = null;
			distance = double.NaN;
		}

		/// <summary>
		/// all points of lines, arcs,transitions
		/// </summary>
		/// <param name="alignmentPoco"></param>
		/// <param name="point"></param>
		/// <param name="station"></param>
		/// <param name="offset"></param>
		public void GetAlignmentRealtimeStationAndOffset(AlignmentHorizontal alignmentPoco, PointPoco point, Func<AlignmentHorizontal, double, double[]> calcAlignmentStationCentralPillar, out double station, out double offset)
		{
			// A null element list makes the foreach throw. The catch turns that, like any other
			// exception, into NaN outputs.
			try
			{
				if (alignmentPoco == null || point == null)
				{
					station = double.NaN;
					offset = double.NaN;
					return;
				}

				IHasXYZ measurePoint = CogoManager.CreateXYZ(point.East, point.North, point.Elevation);
				double calcStation = double.NaN;
				double calcOffset = double.NaN;
				// Each element yields a station and offset. Its score is the distance to the
				// element's nearer end when the station falls outside the element, and otherwise
				// the absolute offset. The lowest score wins, and elements of other types are
				// skipped.
				double minDistance = double.MaxValue;
				//details with every type
				foreach (var road in alignmentPoco.alignmentHorizontalElements)
				{
					if (road.type == AlignmentHorizontalElementType.Line)
					{
						var line = new LinePoco();
						line.StartPosition = road.startPoint;
						var temp = RoadXYF.Calc_NE(road.endStation, road, 0, 90);
						line.EndPosition = new PointPoco { North = temp.n, East = temp.e };
						line.Length = road.length;
						line.Azimuth = new Degree(road.azimuth);
						line.StartStation = road.startStation;

						var lineDistance = double.MaxValue;
						var offsetValue = GetShortestDistanceToLine(line, point);
						var stationValue = GetLineRealtimeStation(line, point);
						// Clamping example: for a line from station 100 to 200 with a projected
						// station of 95, the station becomes 100. The element is then scored by
						// the distance to its start point, while the offset stays unclamped.
						if (ServiceMethod.IsDistanceLessThan(stationValue, road.startStation))
						{
							stationValue = road.startStation;
							lineDistance = CalculateHorizontalDistance(measurePoint, line.StartPosition);
						}
						else if (ServiceMethod.IsDistanceLargerThan(stationValue, road.endStation))
						{
							stationValue = road.endStation;
							lineDistance = CalculateHorizontalDistance(measurePoint, line.EndPosition);
						}
						else
						{
							lineDistance = Math.Abs(offsetValue);
						}
						if (ServiceMethod.IsDistanceLessThan(lineDistance, minDistance))
						{
							minDistance = lineDistance;
							calcStation = stationValue;
							calcOffset = offsetValue;
						}
					}
					else if (road.type == AlignmentHorizontalElementType.Arc)
					{
						double arcDistance = double.MaxValue;
						var temp = RoadXYF.Calc_NE(road.endStation, road, 0, 90);
						PointPoco endPoint = new PointPoco { North = temp.n, East = temp.e };
						var cacRoadArc = GetRoadArcRealtimeStationAndOffset(road, measurePoint);
						var stationValue = cacRoadArc.Item1;
						// Radial offsets are positive outside the circle. Negating them for
						// right-hand arcs makes the sign follow right or left of travel, matching
						// the line offsets.
						var offsetValue = (road.direction == LineDirection.Left) ? cacRoadArc.Item2 : -cacRoadArc.Item2;
						if (ServiceMethod.IsDistanceLessThan(stationValue, road.startStation))
						{
							stationValue = road.startStation;
							arcDistance = CalculateHorizontalDistance(measurePoint, road.startPoint);
						}
						else if (ServiceMethod.IsDistanceLargerThan(stationValue, road.endStation))
						{
							stationValue = road.endStation;
							arcDistance = CalculateHorizontalDistance(measurePoint, endPoint);
						}
						else
						{
							arcDistance = Math.Abs(offsetValue);
						}
						if (ServiceMethod.IsDistanceLessThan(arcDistance, minDistance))
						{
							minDistance = arcDistance;
							calcStation = stationValue;
							calcOffset = offsetValue;
						}
					}
					else if (road.type == AlignmentHorizontalElementType.Transition)
					{
						double transitionDistance = double.MaxValue;
						double distance;
						Coordinate transitionCrossPoint;
						var transitionPoco = new TransitionPoco();
						// The element is rebuilt as a clothoid TransitionPoco so the bisection
						// search above can be reused.
						transitionPoco.TransitionType = TransitionType.Clothoid;
						transitionPoco.Direction = road.direction;
						transitionPoco.StartPointGeometry = road.startPoint;
						transitionPoco.StartPoint = road.startPoint;
						transitionPoco.Azimuth = road.azimuth;
						transitionPoco.Length = road.length;
						transitionPoco.StartRadius = road.startRadius;
						transitionPoco.EndRadius = road.endRadius;
						transitionPoco.StartStation = road.startStation;
						var temp = RoadXYF.Calc_NE(road.endStation, road, 0, 90);
						PointPoco endPoint = new PointPoco { North = temp.n, East = temp.e };
						transitionPoco.EndPointGeometry = endPoint;
						double calcStationValue;
						double calcOffsetValue;
						GetTransitionRealtimeStationAndOffset(transitionPoco, point, out calcStationValue, out calcOffsetValue, out transitionCrossPoint, out distance);
						if (ServiceMethod.IsDistanceLessThan(calcStationValue, road.startStation))
						{
							calcStationValue = road.startStation;
							transitionDistance = CalculateHorizontalDistance(measurePoint, road.startPoint);
						}
						else if (ServiceMethod.IsDistanceLargerThan(calcStationValue, road.endStation))
						{
							calcStationValue = road.endStation;
							transitionDistance = CalculateHorizontalDistance(measurePoint, endPoint);
						}
						else
						{
							transitionDistance = Math.Abs(calcOffsetValue);
						}

						if (ServiceMethod.IsDistanceLessThan(transitionDistance, minDistance))
						{
							minDistance = transitionDistance;
							calcStation = calcStationValue;
							calcOffset = calcOffsetValue;
						}
					}
				}
				// When the list has elements, the best candidate is returned; it is still NaN if
				// no element produced one.
				if (alignmentPoco.alignmentHorizontalElements == null || alignmentPoco.alignmentHorizontalElements.Count == 0)
				{
					station = double.NaN;
					offset = double.NaN;
				}
				else
				{
					station = calcStation;
					offset = calcOffset;
				}
			}
			catch (Exception ex)
			{
				ex.ToString();
				station = double.NaN;
				offset = double.NaN;
			}
		}

		private double CalculateHorizontalDistance(IHasXYZ pointXYZ, PointPoco point)
		{
			Meter distance, dx;
			Degree azimuth;
			Meter dz;
			double extra;
			CogoManager.CalcDistanceAndAzimuth(pointXYZ, CogoManager.CreateXYZ(point.East, point.North, point.Elevation), out distance, out dx, out azimuth, out dz, out extra);
			return distance.Value;
		}

		private Tuple<double, double> GetRoadArcRealtimeStationAndOffset(AlignmentHorizontalElement element, IHasXYZ pointXYZ)
		{
			if (element == null || pointXYZ == null)
				return new Tuple<double, double>(double.NaN, double.NaN);

			// 方位角到圆心的方位角
			var centerDegree = (element.direction == LineDirection.Left) ? element.azimuth - 90 : element.azimuth + 90;
			// Example for a left-hand arc: start azimuth 10 gives 10 - 90 = -80, which wraps to
			// 280.
			centerDegree = MathTool.ModPositive(centerDegree, 360);
			// 计算圆心坐标
			IHasXYZ arcCenterXYZ = CogoManager.CalcPoint(
				CogoManager.CreateXYZ(element.startPoint.East, element.startPoint.North, element.startPoint.Elevation),
				new Degree(centerDegree),
				new Meter(element.startRadius),
				new Meter(0));

			// center为圆心，计算测量点距离圆心的距离及方位角
			Meter arcCenterDis, dx, arcCenterAzimuthRad;
			Degree arcCenterAzimuth;
			double extra;

			CogoManager.CalcDistanceAndAzimuth(arcCenterXYZ, pointXYZ, out arcCenterDis, out dx, out arcCenterAzimuth, out arcCenterAzimuthRad, out extra);

			//圆心点到圆弧起点的方位角
			var fromArcCenterToArcStartAzimuth = MathTool.ModPositive(centerDegree + 180, 360);
			//圆弧弧度
			var arcAngle = element.length / element.startRadius;
			// Example: length 50 on radius 100 is 0.5 rad, about 28.65 degrees.
			arcAngle = Radian.ToDegree(arcAngle);
			var fromArcCenterToArcEndAzimuth = element.direction == LineDirection.Left ? MathTool.ModPositive(fromArcCenterToArcStartAzimuth - arcAngle, 360) :
				MathTool.ModPositive(fromArcCenterToArcStartAzimuth + arcAngle, 360);

			double arcAzimuthRad;
			// The angle is measured from the center-to-start direction in the travel sense:
			// counter-clockwise for left arcs, clockwise for right ones.
			if (element.direction == LineDirection.Left)
			{
				arcAzimuthRad = MathTool.ModPositive(fromArcCenterToArcStartAzimuth - arcCenterAzimuth.Value, 360);
			}
			else
			{
				arcAzimuthRad = MathTool.ModPositive(arcCenterAzimuth.Value - fromArcCenterToArcStartAzimuth,360);
			}
			
			// Angles past the arc's end are split in the middle of what is left of a full turn: the
			// far half is mapped to negative values, so that points behind the start give stations
			// below the start station.
			if (arcAzimuthRad > (arcAngle + 360) / 2)
				arcAzimuthRad -= 360;

			// 偏移量计算
			var station = element.startStation + Degree.ToRadian(arcAzimuthRad) * element.startRadius;
			// Wrap example: with arcAngle 28.65 the split is at 194.3, so an angle of 350 becomes
			// -10, and on radius 100 the station is 17.45 before startStation. The offset is
			// measured from the circle, so it is positive outside.
			var offset = Math.Sqrt(Math.Pow(pointXYZ.Y - arcCenterXYZ.Y, 2) + Math.Pow(pointXYZ.X - arcCenterXYZ.X, 2)) - element.startRadius;
			
			return new Tuple<double, double>(station, offset);
		}

		/// <summary>
		/// Example on a right-hand arc with start 10 and end 40: azimuth 25 gives 15 &lt;= 30 and
		/// is inside, while 50 gives 40 &lt;= 30 and is outside.
		/// </summary>
		private bool IsInArcRange(LineDirection direction, double startAzimuth, double endAzimuth, double azimuth)
		{
			if (direction == LineDirection.Left)
			{
				return MathTool.ModPositive(azimuth - endAzimuth, 360) <= MathTool.ModPositive(startAzimuth - endAzimuth, 360);
			}
			else
			{
				return MathTool.ModPositive(azimuth - startAzimuth, 360) <= MathTool.ModPositive(endAzimuth - startAzimuth, 360);
			}
		}
		#endregion

		#region stakeout
		private class StakeouterEx
		{
			public IStakeoutCalculator Outer { get; set; }
			public IProgress<IStakeoutProgressInfo> Progresser { get; set; }
			public TaskCompletionSource<double[]> Tcs { get; set; }

			public void Step(double e, double n, double h)
			{
				// The calculator itself is reported after each step, so listeners see the state
				// from this fix.
				bool valid = Outer.Step(e, n, h);

				if (Progresser != null)
				{
					Progresser.Report((IStakeoutProgressInfo)Outer);
				}
			}
		}

		private object sync_obj = new object();

		private void AddNewStakeout(StakeouterEx stakeout)
		{
			lock (sync_obj)
			{
				stakeouters.Add(stakeout);
			}
		}

		private void RemoveStakeout(StakeouterEx stakeout)
		{
			lock (sync_obj)
			{
				stakeouters.Remove(stakeout);
			}
		}

		private void Finish(StakeouterEx stakeout)
		{
			// Removing before completing means no later fix steps a finished stakeout.
			RemoveStakeout(stakeout);

			stakeout.Tcs.TrySetResult(stakeout.Outer.CurrPosition);
		}
		#endregion

		#region care guide type
		public StakeoutGuideType GetGuideType()
		{
			// Any exception also yields ForwardLeftward.
			try
			{
				string cnt;
				if (!configManager.TryGetValue(ConfigTags.StakeoutGuideType, out cnt).IsSuccess())
				{
					//if not exist,create
					return CreateGuideType();
				}

				return ServiceMethod.DeserialContent<StakeoutGuideType>(cnt);
			}
			catch (Exception ex)
			{
				this.Logger().Error(ex.ToString());
				return StakeoutGuideType.ForwardLeftward;
			}
		}

		public bool SetGuideType(StakeoutGuideType guideType)
		{
			// Returns false on any exception.
			try
			{
				string cnt = ServiceMethod.SerialContent<StakeoutGuideType>(guideType);
				return configManager.Update(ConfigTags.StakeoutGuideType, cnt).IsSuccess();
			}
			catch (Exception ex)
			{
				this.Logger().Error(ex.ToString());
				return false;
			}
		}

		/// <summary>
		/// Stores ForwardLeftward as the initial entry and returns ForwardLeftward on every path.
		/// If the stored value cannot be read back, the entry is removed again.
		/// </summary>
		private StakeoutGuideType CreateGuideType()
		{
			var cntYues = ServiceMethod.SerialContent<StakeoutGuideType>(StakeoutGuideType.ForwardLeftward);
			if (configManager.Add(ConfigTags.StakeoutGuideType, cntYues, false).IsSuccess())
			{
				string cnt;
				if (!configManager.TryGetValue(ConfigTags.StakeoutGuideType, out cnt).IsSuccess())
				{
					configManager.Remove(ConfigTags.StakeoutGuideType);
					return StakeoutGuideType.ForwardLeftward;
				}
				return StakeoutGuideType.ForwardLeftward;
			}
			else
			{
				return StakeoutGuideType.ForwardLeftward;
			}
		}
		#endregion care guide type
	}
}
