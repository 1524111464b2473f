namespace FlowChartSample {
    
    
    /// CalculationType
    public enum CalculationType {
        
        /// Add
        Add,
        
        /// Subtract
        Subtract,
        
        /// Multiply
        Multiply,
        
        /// Divide
        Divide,
    }
}
