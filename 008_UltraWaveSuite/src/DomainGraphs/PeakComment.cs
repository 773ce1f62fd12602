/*
 * Carries one comment placed at a peak of a wave graph: the wave ID, the peak's X and Y
 * coordinates, the position of the comment text, the text itself and a special FFT function
 * number. Every member is a plain get and set with no checks, and the numeric ones are nullable,
 * so null means not set.
 */
using System;

namespace UltraWave_Suite.DomainGraphs
{
    public class PeakComment
    {
        private int? _PeakCommentID;
        public int? PeakCommentID 
        {
            get
            {
                return _PeakCommentID;
            }
            set 
            {
                _PeakCommentID = value;
            }
        }
        private int? _WaveID;
        public int? WaveID 
        {
            get 
            {
                return _WaveID;
            }
            set 
            {
                _WaveID = value;
            }
        }
        /// <summary>
        /// The peak point and the comment position are kept as separate pairs, so the text's place
        /// does not depend on the peak's.
        /// </summary>
        private double? _PeakXCordinate;
        public double? PeakXCordinate 
        {
            get 
            {
                return _PeakXCordinate;
            }
            set 
            {
                _PeakXCordinate = value;
            }
        }
        private double? _PeakYCordinate;
        public double? PeakYCordinate 
        {
            get 
            {
                return _PeakYCordinate;
            }
            set 
            {
                _PeakYCordinate = value;
            }
        }
        private double? _CommentXCordinate;
        public double? CommentXCordinate 
        {
            get 
            {
                return _CommentXCordinate;
            }
            set 
            {
                _CommentXCordinate = value;
            }
        }
        private double? _CommentYCordinate;
        public double? CommentYCordinate 
        {
            get 
            {
                return _CommentYCordinate;
            }
            set 
            {
                _CommentYCordinate = value;
            }
        }
        private String _CommentText;
        public String CommentText 
        {
            get 
            {
                return _CommentText;
            }
            set 
            {
                _CommentText = value;
            }
        }
        /// <summary>
        /// Stored as a nullable int, not an enum type; null and any number pass through unchanged.
        /// </summary>
        private int? _SpecialFFTFunction;
        public int? SpecialFFTFunction 
        {
            get 
            {
                return _SpecialFFTFunction;
            }
            set 
            {
                _SpecialFFTFunction = value;
            }
        }
    }
}
