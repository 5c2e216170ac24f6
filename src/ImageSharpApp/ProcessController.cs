using System;
using System.Linq;

using ImageSharp.Images;
using ImageSharp.GrayValueTransforms;

using ImageSharpApp.AlgProcessor;

namespace ImageSharpApp
{
    /// <summary>
    /// Sits between the form and the algorithm processors; every run goes through Process, which
    /// records an undo state before the image is changed.
    /// </summary>
    class ProcessController
    {
        /// <summary>
        /// Every check helper tests this for null, and a null form makes the state checks return
        /// false so nothing is processed.
        /// </summary>
        private FormImage form;

        #region algorithms
        /* all algorithms */

        // GeoOps
        private GeoSeamCarvingProc geoSeamCarving = new GeoSeamCarvingProc();

        // GrayValueTransforms
        private GrayContrastAdaptProc grayContrastAdapt = new GrayContrastAdaptProc();
        /// <summary>
        /// Each processor is created once with the controller and reused for every run, so any
        /// settings it holds stay in place between runs.
        /// </summary>
        private GrayContrastStretchProc grayContrastStretch = new GrayContrastStretchProc();
        private GrayGammaCorrectionProc grayGammaCorrection = new GrayGammaCorrectionProc();
        private GrayLUTApplicationProc grayLUTApplication = new GrayLUTApplicationProc();
        private GrayFunctionApplicationProc grayFunctionApplication = new GrayFunctionApplicationProc();
        private GrayImgInversionProc grayImgInversion = new GrayImgInversionProc();

        // HistOps
        private GrayHistEqualizationProc grayHistEqualization = new GrayHistEqualizationProc();
        private GrayHistLocalEqualizationProc grayHistLocalEq = new GrayHistLocalEqualizationProc();
        private GrayHistSpecificationProc grayHistSpecification = new GrayHistSpecificationProc();

        // IPUtils.Segmentation
        private SegThresholdingProc segThresholding = new SegThresholdingProc();
        private SegOtsuThresholdingProc segOtsuThresholding = new SegOtsuThresholdingProc();
        private SegADBProc segADB = new SegADBProc();

        // Filter.Linear.LP
        private FilterLinearGaussProc filterLinearGauss = new FilterLinearGaussProc();
        private FilterLinearAdaptiveGaussProc filterLinearAdapGauss = new FilterLinearAdaptiveGaussProc();
        private FilterLinearLowpassProc filterLinearLowpass = new FilterLinearLowpassProc();

        // Filter.Linear.HP
        private FilterLinearHighpassProc filterLinearHighpass = new FilterLinearHighpassProc();
        private FilterLinearHighboostProc filterLinearHighboost = new FilterLinearHighboostProc();
        private FilterLinearLaplacianProc filterLinearLaplace = new FilterLinearLaplacianProc();
        private FilterLinearLaplacianSharpenProc filterLinearLaplaceSharpen = new FilterLinearLaplacianSharpenProc();

        // Filter.Linear.UserDef
        private FilterLinearUserDefinedProc filterLinearUserDefined = new FilterLinearUserDefinedProc();

        // Filter.Nonlinear
        private FilterNonLinearMedianProc filterNonLinearMedian = new FilterNonLinearMedianProc();
        private FilterNonLinearUnsharpenProc filterNonLinearUnsharpen = new FilterNonLinearUnsharpenProc();
        private FilterNonLinearISEFProc filterNonLinearISEF = new FilterNonLinearISEFProc();
        private FilterNonLinearHighboostProc filterNonLinearHighboost = new FilterNonLinearHighboostProc();
        private FilterNonLinearHighboost2Proc filterNonLinearHighboost2 = new FilterNonLinearHighboost2Proc();

        // Filter.Spectral
        private FilterSpectralLaplaceProc filterSpectralLaplace = new FilterSpectralLaplaceProc();
        private FilterSpectralLoGProc filterSpectralLoG = new FilterSpectralLoGProc();
        private FilterSpectralBandpassProc filterSpectralBandpass = new FilterSpectralBandpassProc();
        private FilterSpectralLowpassProc filterSpectralLowpass = new FilterSpectralLowpassProc();
        private FilterSpectralHighpassProc filterSpectralHighpass = new FilterSpectralHighpassProc();
        private FilterSpectralSmoothBandpassProc filterSpectralSmoothBandpass = new FilterSpectralSmoothBandpassProc();
        private FilterSpectralSmoothLowpassProc filterSpectralSmoothLowpass = new FilterSpectralSmoothLowpassProc();
        private FilterSpectralSmoothHighpassProc filterSpectralSmoothHighpass = new FilterSpectralSmoothHighpassProc();

        // Filter.Linear.Edge
        private EdgesCannyProc edgesCanny = new EdgesCannyProc();
        private EdgesShenCastanProc edgesShenCastan = new EdgesShenCastanProc();
        private EdgesMarrHildrethProc edgesMarrHildreth = new EdgesMarrHildrethProc();
        private EdgesRobertsProc edgesRoberts = new EdgesRobertsProc();
        private EdgesPrewittProc edgesPrewitt = new EdgesPrewittProc();
        private EdgesSobelProc edgesSobel = new EdgesSobelProc();
        private EdgesLaplaceProc edgesLaplace = new EdgesLaplaceProc();
        #endregion

        /// <summary>
        /// The ProcessController manages all communication between the UI (form)
        /// and the actual image processing algorithms.
        /// </summary>
        /// <param name="form">The form to communicate with.</param>
        public ProcessController(FormImage form)
        {
            this.form = form;
        }


        /// <summary>
        /// The actual interaction with the algorithms happens here. Warning!
        /// This method is quite long. If this bothers you feel free to split
        /// it into several smaller methods.
        /// </summary>
        /// <param name="algo">The selected algorithm from the UI.</param>
        /// <returns>Wheter or not the processing was successfull.</returns>
        public bool Process(IPAlgorithms algo)
        {
            // The undo state has to be recorded before the switch runs, because every processor
            // below changes form.Img in place.
            if (IPAlgorithmInfo.NeedsGrayImg(algo))
            {
                // For a color image this records the color state, converts it to gray and then
                // records the gray state as well, so a single run can add two undo entries.
                if (!checkImgGrayState()) return false;
            }
            else if (!checkImgState()) return false;

            // Every case needs a matching processor field; an enum value with no case reaches the
            // default and throws, after the undo entry has already been recorded.
            bool processed;
            switch (algo)
            {
				#region algorithms
				#region geo
					case IPAlgorithms.GeoSeamCarving:
						// Seam carving changes the image size, so the form is refitted here, and
						// ShowImage then runs a second time after the switch.
						processed = geoSeamCarving.Apply(form.Img);
						form.ShowImage();
						form.FitFormToImage();
                        break;
				#endregion geo

				#region gray, hist, seg
					case IPAlgorithms.GrayContrastAdapt:
						processed = grayContrastAdapt.Apply(form.Img);
						break;

					case IPAlgorithms.GrayContrastStretch:
						processed = grayContrastStretch.Apply(form.Img);
						break;

					case IPAlgorithms.GrayGammaCorrection:
						processed = grayGammaCorrection.Apply(form.Img);
						break;

					case IPAlgorithms.GrayLUTApplication:
						processed = grayLUTApplication.Apply(form.Img);
						break;

					case IPAlgorithms.GrayFunctionApplication:
						processed = grayFunctionApplication.Apply(form.Img);
						break;

					case IPAlgorithms.GrayImgInversion:
						processed = grayImgInversion.Apply(form.Img);
						break;

					case IPAlgorithms.GrayHistEqualization:
						processed = grayHistEqualization.Apply(form.Img);
						break;

					case IPAlgorithms.GrayHistLocalEqualization:
						processed = grayHistLocalEq.Apply(form.Img);
						break;

					case IPAlgorithms.GrayHistSpecification:
						processed = grayHistSpecification.Apply(form.Img);
						break;

					case IPAlgorithms.SegThresholding:
						processed = segThresholding.Apply(form.Img);
						break;

					case IPAlgorithms.SegOtsuThresholding:
						processed = segOtsuThresholding.Apply(form.Img);
						break;

					case IPAlgorithms.SegADB:
						processed = segADB.Apply(form.Img);
						break;
				#endregion gray, hist, seg

				#region filter
					case IPAlgorithms.FilterLinearGauss:
						processed = filterLinearGauss.Apply(form.Img);
						break;

					case IPAlgorithms.FilterLinearAdaptiveGauss:
						processed = filterLinearAdapGauss.Apply(form.Img);
						break;

					case IPAlgorithms.FilterLinearLowpass:
						processed = filterLinearLowpass.Apply(form.Img);
						break;

					case IPAlgorithms.FilterLinearHighpass:
						processed = filterLinearHighpass.Apply(form.Img);
						break;

					case IPAlgorithms.FilterLinearHighboost:
						processed = filterLinearHighboost.Apply(form.Img);
						break;

					case IPAlgorithms.FilterLinearLaplacian:
						processed = filterLinearLaplace.Apply(form.Img);
						break;

					case IPAlgorithms.FilterLinearLaplacianSharpen:
						processed = filterLinearLaplaceSharpen.Apply(form.Img);
						break;

					case IPAlgorithms.FilterLinearUserDefined:
						processed = filterLinearUserDefined.Apply(form.Img);
						break;

					case IPAlgorithms.FilterNonLinearMedian:
						processed = filterNonLinearMedian.Apply(form.Img);
						break;

					case IPAlgorithms.FilterNonLinearUnsharpen:
						processed = filterNonLinearUnsharpen.Apply(form.Img);
						break;

					case IPAlgorithms.FilterNonLinearISEF:
						processed = filterNonLinearISEF.Apply(form.Img);
						break;

					case IPAlgorithms.FilterNonLinearHighboost:
						processed = filterNonLinearHighboost.Apply(form.Img);
						break;

					case IPAlgorithms.FilterNonLinearHighboost2:
						processed = filterNonLinearHighboost2.Apply(form.Img);
						break;
					
					case IPAlgorithms.FilterSpectralLaplace:
						processed = filterSpectralLaplace.Apply(form.Img);
						break;
					
					case IPAlgorithms.FilterSpectralLoG:
						processed = filterSpectralLoG.Apply(form.Img);
						break;
					
					case IPAlgorithms.FilterSpectralBandpass:
						processed = filterSpectralBandpass.Apply(form.Img);
						break;
					
					case IPAlgorithms.FilterSpectralLowpass:
						processed = filterSpectralLowpass.Apply(form.Img);
						break;
					
					case IPAlgorithms.FilterSpectralHighpass:
						processed = filterSpectralHighpass.Apply(form.Img);
						break;

					case IPAlgorithms.FilterSpectralSmoothBandpass:
						processed = filterSpectralSmoothBandpass.Apply(form.Img);
						break;
					
					case IPAlgorithms.FilterSpectralSmoothLowpass:
						processed = filterSpectralSmoothLowpass.Apply(form.Img);
						break;
					
					case IPAlgorithms.FilterSpectralSmoothHighpass:
						processed = filterSpectralSmoothHighpass.Apply(form.Img);
						break;
				#endregion filter

				#region edges
					case IPAlgorithms.EdgesCanny:
						processed = edgesCanny.Apply(form.Img);
						break;
					
					case IPAlgorithms.EdgesShenCastan:
						processed = edgesShenCastan.Apply(form.Img);
						break;
					
					case IPAlgorithms.EdgesMarrHildreth:
						processed = edgesMarrHildreth.Apply(form.Img);
						break;
					
					case IPAlgorithms.EdgesRoberts:
						processed = edgesRoberts.Apply(form.Img);
						break;
					
					case IPAlgorithms.EdgesPrewitt:
						processed = edgesPrewitt.Apply(form.Img);
						break;
					
					case IPAlgorithms.EdgesSobel:
						processed = edgesSobel.Apply(form.Img);
						break;
					
					case IPAlgorithms.EdgesLaplace:
						processed = edgesLaplace.Apply(form.Img);
						break;

                    default:
                        // The exception leaves the clone added by the state check in the undo
                        // list.
                        throw new Exception("Algorithm not implemented or linked yet.");
				#endregion edges

				#endregion algorithms
            }

            // Runs for every case that breaks out normally, so the processors themselves never
            // have to redraw.
            form.ShowImage();
            // False when the processor refused the image or its dialog was cancelled.
            return processed;
        }


        /// <summary>
        /// Checks the state of the current image stored in the form. Warning!
        /// This method in combination with the others is supposed to handle
        /// switching between color and grayscale images, but has issues handling
        /// image switch inbetween. Manual switch is safer. After processing a
        /// copy of the image gets stored in the UndoList of the form for stepping
        /// back during the process.
        /// </summary>
        private bool checkImgGrayState()
        {
			// convert stored image to gray image when needed and possible
            if (form != null && !(form.Img is ImageGray))
            {
                // The color state is cloned before conversion so that undo can bring the color
                // image back.
                form.AddImgCloneToList();
                form.MakeGrayImg();
            }

            // This cuts off any redo states and then clones the image again, now in its gray form.
            return checkImgState();
        }

        /// <summary>
        /// Makes sure the image stored in the form is gray. If not it
        /// is converted to gray.
        /// </summary>
        /// <returns>Always true.</returns>
        private bool checkImgGrayStateOnly()
        {
			// convert stored image to gray image when needed
            if (form != null && !(form.Img is ImageGray))
            {
                // This does the same conversion as checkImgGrayState but never cuts the list or
                // records the gray state, and it returns true even when form is null.
                form.AddImgCloneToList();
                form.MakeGrayImg();
            }

            return true;
        }

		/// <summary>
		/// Manage list containing image: if a new image is loaded (e.g. new image to process)
		/// all following images in the list will be cut off. Then the current state of the 
		/// image is added to the list of images.
		/// </summary>
		/// <returns>Returns true if list successfully manipulated. Returns false if
		/// no form is available / form is null in which case an image couldn't be loaded.</returns>
		private bool checkImgState()
        {
            // When form is null nothing is recorded and Process returns false.
            if(form != null)
            {
				// when processing an image, all future images in 
				// the stored image list will be deleted
                form.CutImgListOff();
                form.AddImgCloneToList();
                return true;
            }

            return false;
        }
    }
}
