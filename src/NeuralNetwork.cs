/*
 * Holds one network's training settings, scripts, normalization bounds, data selection and
 * Network, and stores them as an XML file named after Name in the data path. The constructor sets
 * defaults first, and XML loading then overwrites the serialized properties, so Jitter,
 * JitterEpoch and Topology (reached through Network) keep their defaults or follow Network. Clone
 * makes a copy by a round trip through XML. MinAndMaxValues uses NaN output bounds to mean "not
 * set".
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace NL
{
	public class NeuralNetwork
	{
		public string Name { get; set; }
		public double TrainingRate { get; set; }
		public double Momentum { get; set; }
		public string InputScript { get; set; }
		public string OutputScript { get; set; }
		public bool IsTrained { get; set; }
		public string Description { get; set; }

		[XmlIgnore]
		public double Jitter { get; set; }

		[XmlIgnore]
		public int JitterEpoch { get; set; }

		public MinAndMaxValues MinAndMax { get; set; }
		public DataSelection DataSelection { get; set; }
		public Network Network { get; set; }

		/// <summary>
		/// Not serialized on its own; it is read and written through Network, so it is saved as
		/// part of Network.
		/// </summary>
		[XmlIgnore]
		public Topology Topology
		{
			get 
			{
				return Network.Topology;
			}
			set
			{
				Network.Topology = value;
			}
		}

		public NeuralNetwork()
		{
			CreateDefaultValues();
		}
	
		#region Private Methods

		private void CreateDefaultValues()
		{
			this.TrainingRate = 0.2;
			this.Momentum = 0.1;
			this.Jitter = 0.03;
			this.JitterEpoch = 100;

			Network = new Network(Topology.Default());

			this.InputScript = Properties.Resources.InputScript;
			this.OutputScript = Properties.Resources.OutputScript;
			DataSelection = new DataSelection();
			MinAndMax = new MinAndMaxValues();
		}

		#endregion Private Methods

		public NeuralNetwork(string name) : this()
		{
			this.Name = name;
		}
		#region Serialize / Deserialize

		/// <summary>
		/// Returns null if the file is missing or cannot be read, because every exception is
		/// caught.
		/// </summary>
		public static NeuralNetwork Deserialize(string fileName)
		{
			NeuralNetwork network = null;
			try
			{
				using (TextReader reader = new StreamReader(fileName + ".xml"))
				{
					XmlSerializer x = new XmlSerializer(typeof(NeuralNetwork));
					network = (NeuralNetwork)x.Deserialize(reader);
					// XML reading turns line breaks into "\n"; this restores "\r\n" in the
					// scripts.
					network.InputScript = network.InputScript.Replace("\n", "\r\n");
					network.OutputScript = network.OutputScript.Replace("\n", "\r\n");
				}
			}
			catch
			{
			}

			return network;
		}

		public void Serialize()
		{
			string fileName = Utils.GetDataPath() + this.Name;
			Serialize(fileName);
		}

		public void Serialize(string fileName)
		{
			XmlSerializer x = new XmlSerializer(typeof(NeuralNetwork));
			using (TextWriter writer = new StreamWriter(fileName + ".xml"))
			{
				x.Serialize(writer, this);
			}
		}
		#endregion Serialize / Deserialize

		public void DeleteAnnFile()
		{
			string fileName = Utils.GetDataPath() + this.Name + ".ann";
			DeleteFile(fileName);
		}

		private void DeleteXmlFile()
		{
			string fileName = Utils.GetDataPath() + this.Name + ".xml";
			DeleteFile(fileName);
		}

		private void DeleteFile(string fileName)
		{
			if (File.Exists(fileName))
				File.Delete(fileName);
		}

		public void DeleteFiles()
		{
			DeleteXmlFile();
		}

		/// <summary>
		/// Saves this network under the new name, reads it back as an independent object, then
		/// marks it untrained and saves it again. Jitter and JitterEpoch come back as the
		/// constructor defaults, 0.03 and 100.
		/// </summary>
		public NeuralNetwork Clone(string name)
		{
			string fileName_current = Utils.GetDataPath() + name;
			Serialize(fileName_current);
			NeuralNetwork nn = Deserialize(fileName_current);
			nn.Name = name;
			nn.IsTrained = false;
			nn.Serialize();
			
			return nn;
		}

		/// <summary>
		/// Compares settings, scripts and topology only; Name, IsTrained, MinAndMax and
		/// DataSelection are not part of equality.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			if ((obj is NeuralNetwork) == false)
				return false;

			NeuralNetwork nn = (NeuralNetwork)obj;

			if (nn.TrainingRate != this.TrainingRate || 
				nn.Momentum != this.Momentum || 
				nn.InputScript != this.InputScript || 
				nn.OutputScript != this.OutputScript || 
				nn.Description != this.Description || 
				nn.Jitter != this.Jitter || 
				nn.JitterEpoch != this.JitterEpoch || 
				!nn.Topology.Equals(this.Topology))
			{
				return false;
			}

			return true;
		}

		#region Static Methods
		public static bool IsXmlFileExists(string networkName)
		{
			return File.Exists(Utils.GetDataPath() + networkName + ".xml");
		}
		#endregion
	}

	public class MinAndMaxValues
	{
		public List<double> MinInput { get; set; }
		public List<double> MaxInput { get; set; }

		public double MinOutput { get; set; }
		public double MaxOutput { get; set; }

		public MinAndMaxValues()
		{
			ClearMinAndMax();
		}

		public void ClearMinAndMax()
		{
			MinInput = new List<double>();
			MaxInput = new List<double>();
			
			// NaN marks output bounds that have not been computed yet.
			MinOutput = MaxOutput = double.NaN;
		}
	}
}
